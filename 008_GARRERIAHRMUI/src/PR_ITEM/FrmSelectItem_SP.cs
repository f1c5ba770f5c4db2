/*
 * Shows a selection dialog for a period or date, an employee, an organization, a pay item and,
 * optionally, an extra organization, and then opens a follow-up form for that choice. The
 * constructor reads two system flags. It then sets up either the report-period combo or the free
 * date picker, and calls LoadData, which fills one shared DataSet and binds every combo to it.
 * Changing the period or the date calls Load_Content, which refills only the employee table in
 * that DataSet for the new range. On OK the chosen values are checked for non-empty, and
 * m_isFormNew decides which of three forms opens.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmSelectItem_SP : GARRERIA.Base.Forms.FrmBaseForm
    {


        #region variable
        /// <summary>
        /// m_strPosition_Id keeps its initial value unless btnOk_Click finds cboOrganization
        /// visible with a non-null value; it is passed only to the two new-output edit forms.
        /// </summary>
        private string m_strEmp_Pr_Id = string.Empty, m_strOrganization_Id = string.Empty, m_strPr_Item_Id = string.Empty, m_strPosition_Id = "67ED6A16-6F36-48FC-ABF1-1CFC11B1D0A1";
        /// <summary>
        /// The load range used by LoadData and the period handler; btnOk_Click later overwrites
        /// m_dEndSp with the picker's date before passing it on.
        /// </summary>
        private DateTime m_dBeginSp = DateTime.Today, m_dEndSp;
        /// <summary>
        /// One DataSet backs all the combos; Load_Content clears and refills its employee table in
        /// place, so cboEmloyee keeps the same bound table.
        /// </summary>
        private DataSet m_dResult;
        /// <summary>
        /// Both flags stay false when reading or converting their system variable throws.
        /// </summary>
        private bool m_bCommunity, m_bAreaOfOtherCompany;

        /// <summary>
        /// btnOk_Click compares this with clsConstants.FALSE and clsConstants.TRUE to choose which
        /// form to open.
        /// </summary>
        private int m_isFormNew = (int)clsConstants.FORM_TYPE.Form_Single;

        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPrMonth;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboEmloyee;
        private GARRERIA.Base.Controls.GARRERIAButton btnExit;
        private GARRERIA.Base.Controls.GARRERIAButton btnOk;
        private GARRERIA.Base.Controls.GARRERIADateCom dtmSP;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboSPItem;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboMonth;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboOrganization;
        #endregion

        #region constructor
        /// <summary>
        /// Builds only the controls: no flags are read and no data is loaded.
        /// </summary>
        public FrmSelectItem_SP()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Order matters: the flags must be read before the branch below and before LoadData, and
        /// the load range must be set before LoadData uses it as query parameters.
        /// </summary>
        public FrmSelectItem_SP(GARRERIAMain ftsmain, int isFormNew = 0)
            : base(ftsmain, clsConstants.FALSE == 1)
        {
            // Each flag is read in its own try block, so a failure on one leaves only that flag
            // false.
            try
            {
                m_bCommunity = Convert.ToBoolean(GARRERIAMain.SystemVars[clsConstants.CommunityOrgChart]);

            }
            catch
            { }
            try
            {
                m_bAreaOfOtherCompany = Convert.ToBoolean(GARRERIAMain.SystemVars[clsConstants.Is_Area_Of_Other_Company]);
            }
            catch
            { }
            m_isFormNew = isFormNew;

            InitializeComponent();

            cboMonth.Visible = (int)clsConstants.Bool.No == 1;

            dtmSP.DateTime.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            // If this raises DateChanged, Load_Content does nothing yet because m_dResult is still
            // null until LoadData runs.
            dtmSP.DateTime.EditValue = DateTime.Today;
            // In community mode the picker is locked and the period combo drives the range.
            // m_dBeginSp and m_dEndSp are then changed only through cboMonth_ComboChange, if that
            // event fires.
            if (m_bCommunity)
            {
                cboMonth.Visible = (int)clsConstants.Bool.Yes == 1;
                dtmSP.Enabled = clsConstants.FALSE == 1;


                // After the first entry is selected, the loop picks the first period whose
                // DayStart month number equals today's; only the month is compared. If nothing
                // matches, the first entry stays selected.
                System.Collections.ArrayList ra = ReportPeriod.LoadReportPeriodByMonth_PR(base.GARRERIAMain, false);
                cboMonth.Set(ra);
                cboMonth.ComboBox.SelectedIndex = clsConstants.FALSE;
                int i = clsConstants.FALSE;
                while (i < cboMonth.ComboBox.Properties.Items.Count)
                {
                    if (((ReportPeriod)cboMonth.ComboBox.Properties.Items[i]).DayStart.Month == DateTime.Today.Month)
                    {
                        cboMonth.ComboBox.SelectedIndex = i;
                        break;
                    }
                    i = i + clsConstants.TRUE;
                }
            }
            else
            {
                // Outside community mode the range is the current month, taken from
                // Functions.DayStartOfMonth and DayEndOfMonth for today's month and year.
                dtmSP.Enabled = clsConstants.TRUE == 1;
                dtmSP.DateTime.EditValue = DateTime.Today;
                m_dBeginSp = Functions.DayStartOfMonth(DateTime.Today.Month, DateTime.Today.Year);
                m_dEndSp = Functions.DayEndOfMonth(DateTime.Today.Month, DateTime.Today.Year);
            }


            LoadLayout(GARRERIAMain);
            LoadData();
        }

        #endregion

        /// <summary>
        /// Refills the employee table for the given range, using the arguments rather than the
        /// fields. It returns at once until LoadData has created m_dResult.
        /// </summary>
        private void Load_Content(DateTime dBeginSp, DateTime dEndSp)
        {
            if (m_dResult != null)
            {
                string str = string.Empty;
                System.Data.Common.DbCommand cmd = null;
                string[] arrSql = new string[]
                  {
            str,
            GARRERIAMain.BuildParameterName(clsConstants.FROM_DATE),
            string.Empty,
            GARRERIAMain.BuildParameterName(clsConstants.TO_DATE),
            "JOIN PR_PR_ITEM c ON a.PR_ITEM_ID = c.PR_ITEM_ID AND c.COMPLETED = 0 " 
                  };
                str = string.Concat(arrSql);

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);
                GARRERIAMain.DbMain.AddInParameter(cmd, clsConstants.FROM_DATE, System.Data.DbType.DateTime, dBeginSp);
                GARRERIAMain.DbMain.AddInParameter(cmd, clsConstants.TO_DATE, System.Data.DbType.DateTime, dEndSp);
                // Clearing first keeps rows from the previous range from staying mixed in with the
                // new load.
                if (m_dResult.Tables[clsConstants.PR_ITEM_OUTPUTTABLE] != null)
                {
                    m_dResult.Tables[clsConstants.PR_ITEM_OUTPUTTABLE].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, m_dResult, clsConstants.PR_ITEM_OUTPUTTABLE);

                // Makes EMP_PR_ID the table's primary key. If that throws, the catch clears the
                // table and loads it again from a second command.
                try
                {
                    System.Data.DataTable dt = m_dResult.Tables[clsConstants.PR_ITEM_OUTPUTTABLE];
                    System.Data.DataColumn[] pks = new System.Data.DataColumn[]
                    {
                        m_dResult.Tables[clsConstants.PR_ITEM_OUTPUTTABLE].Columns[clsConstants.EMP_PR_ID]
                    };
                    dt.PrimaryKey = pks;
                }

                catch
                {
                    str = string.Empty;
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);
                    if (m_dResult.Tables[clsConstants.PR_ITEM_OUTPUTTABLE] != null)
                    {
                        m_dResult.Tables[clsConstants.PR_ITEM_OUTPUTTABLE].Clear();
                    }
                    GARRERIAMain.DbMain.LoadDataSet(cmd, m_dResult, clsConstants.PR_ITEM_OUTPUTTABLE);
                }
            }
        }

        /// <summary>
        /// Called once from the constructor: it creates the DataSet from scratch and binds every
        /// combo, so it needs the load range and flags already set.
        /// </summary>
        private void LoadData()
        {

            // The DataSet is new here, so the null checks and Clear calls that follow find nothing
            // to clear on this first run.
            m_dResult = new DataSet(clsConstants.DataSet);
            string str = string.Empty;

            System.Data.Common.DbCommand cmd = null;

            string[] arrSql = new string[]
              {
            str,
            GARRERIAMain.BuildParameterName(clsConstants.FROM_DATE),
            string.Empty,
            GARRERIAMain.BuildParameterName(clsConstants.TO_DATE),
            "JOIN PR_PR_ITEM c ON a.PR_ITEM_ID = c.PR_ITEM_ID AND c.COMPLETED = 0 "
              };
            str = string.Concat(arrSql);
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            GARRERIAMain.DbMain.AddInParameter(cmd, clsConstants.FROM_DATE, System.Data.DbType.DateTime, m_dBeginSp);
            GARRERIAMain.DbMain.AddInParameter(cmd, clsConstants.TO_DATE, System.Data.DbType.DateTime, m_dEndSp);
            if (m_dResult.Tables[clsConstants.PR_ITEM_OUTPUTTABLE] != null)
            {
                m_dResult.Tables[clsConstants.PR_ITEM_OUTPUTTABLE].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, m_dResult, clsConstants.PR_ITEM_OUTPUTTABLE);

            try
            {
                System.Data.DataTable dt = m_dResult.Tables[clsConstants.PR_ITEM_OUTPUTTABLE];
                System.Data.DataColumn[] pks = new System.Data.DataColumn[]
                {
                    m_dResult.Tables[clsConstants.PR_ITEM_OUTPUTTABLE].Columns[clsConstants.EMP_PR_ID]
                };
                dt.PrimaryKey = pks;
            }
            catch
            {
                str = string.Empty;
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);
                if (m_dResult.Tables[clsConstants.PR_ITEM_OUTPUTTABLE] != null)
                {
                    m_dResult.Tables[clsConstants.PR_ITEM_OUTPUTTABLE].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, m_dResult, clsConstants.PR_ITEM_OUTPUTTABLE);
            }

            // Binds the employee combo to the freshly loaded table, with EMP_PR_ID as the value
            // and the display name as the text.
            cboEmloyee.Set(GARRERIAMain, clsConstants.PR_ITEM_OUTPUTTABLE, m_dResult, clsConstants.EMP_PR_ID, clsConstants.EMPLOYEE_NAME_DISPLAY, ComboComType.IDName, clsConstants.FALSE == 1);
            // cboPrMonth is bound to the organization table. Copy is needed because a DataTable
            // can belong to only one DataSet, and it keeps this form's rows apart from the main
            // table.
            if (m_dResult.Tables[clsConstants.Pr_Organization] == null)
            {
                m_dResult.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            cboPrMonth.Set(GARRERIAMain, clsConstants.Pr_Organization, m_dResult, clsConstants.ORGANIZATION_ID, clsConstants.ORGANIZATION_NAME, ComboComType.IDName, clsConstants.FALSE == 1);
            if (m_dResult.Tables[clsConstants.PR_ITEM_OUTPUT_SP_CONST] != null)
            {
                m_dResult.Tables[clsConstants.PR_ITEM_OUTPUT_SP_CONST].Clear();
            }
            // The pay-item list goes into its own table and is bound with IDOnly, using the item
            // abbreviation as the value.
            str = clsConstants.STORE_PR_ITEM_OUTPUT_NEW;
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

            GARRERIAMain.DbMain.LoadDataSet(cmd, m_dResult, clsConstants.PR_ITEM_OUTPUT_SP_CONST);
            cboSPItem.Set(GARRERIAMain, clsConstants.PR_ITEM_OUTPUT_SP_CONST, m_dResult, clsConstants.PR_ITEM_ID_ABB, clsConstants.PR_NOTE, ComboComType.IDOnly, clsConstants.FALSE == 1);
            // Only when the flag is on is the extra organization combo shown, filled and preset to
            // the first row's ID. An empty table leaves it without a selection.
            if (m_bAreaOfOtherCompany)
            {
                cboOrganization.Visible = (int)clsConstants.Bool.Yes == 1;
                System.Data.DataTable dtOrganization = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(clsSql.LoadOrganizationForSelect()), clsConstants.ORGANIZATION);
                cboOrganization.Set(GARRERIAMain, dtOrganization, clsConstants.ORGANIZATION_ID, clsConstants.ORGANIZATION_NAME, ComboComType.IDName, clsConstants.FALSE == 1);
                if (dtOrganization.Rows.Count > clsConstants.FALSE)
                {
                    cboOrganization.ComboBox.EditValue = dtOrganization.Rows[clsConstants.FALSE][clsConstants.ORGANIZATION_ID].ToString();
                }
            }
            else
            { cboOrganization.Visible = (int)clsConstants.Bool.No == 1; }
        }

        /// <summary>
        /// Button Exit Action
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // Returns Cancel to whoever showed this dialog.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Convert.ToString turns a null EditValue into an empty string, so an unselected combo
        /// fails the length checks below. Convert.ToDateTime turns a null picker value into
        /// DateTime.MinValue.
        /// </summary>
        void btnOk_Click(object sender, System.EventArgs e)
        {

            m_strEmp_Pr_Id = Convert.ToString(cboEmloyee.ComboBox.EditValue);

            m_strOrganization_Id = Convert.ToString(cboPrMonth.ComboBox.EditValue);
            m_dEndSp = System.Convert.ToDateTime(dtmSP.DateTime.EditValue);
            m_strPr_Item_Id = Convert.ToString(cboSPItem.ComboBox.EditValue);

            // A hidden or empty cboOrganization leaves m_strPosition_Id at its previous value.
            if (cboOrganization.Visible)
            {
                if (cboOrganization.ComboBox.EditValue != null)
                {
                    m_strPosition_Id = cboOrganization.ComboBox.EditValue.ToString();
                }
            }
            // Employee, organization and item must all be non-empty; if any is empty, control
            // falls through to the required-input message at the end.
            if (m_strEmp_Pr_Id.Length > clsConstants.FALSE)
            {
                if (m_strOrganization_Id.Length > clsConstants.FALSE)
                {
                    if (m_strPr_Item_Id.Length > clsConstants.FALSE)
                    {
                        // For the new-output forms, the combo texts are captured first so display
                        // names can be passed along. CheckMapPrItemOutputNew is then called with
                        // the employee and date; a false result shows a not-found message and
                        // keeps this dialog open.
                        if (m_isFormNew > clsConstants.FALSE)
                        {
                            var cboPrMonthText = cboPrMonth.ComboBox.Text.ToString();
                            var cboEmloyeeText = cboEmloyee.ComboBox.Text.ToString();
                            var cboSPItemText = cboSPItem.ComboBox.Text.ToString();
                            if (!Pr_Item_Output_New.CheckMapPrItemOutputNew(GARRERIAMain, string.Empty, m_dEndSp, string.Empty, m_strEmp_Pr_Id, clsConstants.FALSE == 1))
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(clsConstants.STR_NNOT_FOUND, clsConstants.STR_TEXT_ITEM_SP));
                                return;

                            }
                            // Equality with clsConstants.TRUE opens
                            // FrmPr_Item_Output_New_EditList; any other positive value opens the
                            // V1 form.
                            if (m_isFormNew == clsConstants.TRUE)
                            {
                                new FrmPr_Item_Output_New_EditList(GARRERIAMain, m_dEndSp, m_strEmp_Pr_Id, m_strPr_Item_Id, m_strOrganization_Id, cboEmloyeeText, cboSPItemText, cboPrMonthText, m_strPosition_Id) { MdiParent = null }.ShowDialog(this);
                            }
                            else
                            {
                                new FrmPr_Item_Output_New_V1_EditList(GARRERIAMain, m_dEndSp, m_strEmp_Pr_Id, m_strPr_Item_Id, m_strOrganization_Id, cboEmloyeeText, cboSPItemText, cboPrMonthText, m_strPosition_Id) { MdiParent = null }.ShowDialog(this);
                            }

                            return;
                        }
                        // When m_isFormNew is not above clsConstants.FALSE, the salary form opens
                        // instead. This dialog stays open afterwards, since no DialogResult is
                        // set.
                        new FrmPr_Employee_Salary_Sp(GARRERIAMain, m_dEndSp, m_strEmp_Pr_Id, m_strPr_Item_Id, m_strOrganization_Id, clsConstants.FALSE == 1).ShowDialog(this);
                        return;

                    }
                }

            }
            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(clsConstants.STR_NREQUIRED_INPUT, clsConstants.STR_TEXT_ITEM_SP));
        }

        /// <summary>
        /// Acts only in community mode with a selected index of zero or more. It copies the period
        /// bounds into the fields and sets the picker to the period end. The picker is enabled only
        /// for a single-day period, where DayStart equals DayEnd, and the employees are then
        /// reloaded. Exceptions go to the exception manager.
        /// </summary>
        private void cboMonth_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (m_bCommunity)
                {
                    if (cboMonth != null)
                    {
                        if (cboMonth.ComboBox.SelectedIndex >= clsConstants.FALSE)
                        {
                            ReportPeriod rpPriod = ((ReportPeriod)cboMonth.ComboBox.SelectedItem);
                            m_dBeginSp = rpPriod.DayStart;
                            m_dEndSp = rpPriod.DayEnd;
                            // Setting the picker here can raise DateChanged, which
                            // dtmSP_DateChanged ignores in community mode, so the employees load
                            // only once.
                            dtmSP.DateTime.EditValue = rpPriod.DayEnd;
                            if (rpPriod.DayStart == rpPriod.DayEnd)
                            {
                                dtmSP.Enabled = clsConstants.TRUE == 1;
                                dtmSP.Enabled = clsConstants.TRUE == 1;
                            }
                            else
                            {
                                dtmSP.Enabled = clsConstants.FALSE == 1;
                                dtmSP.Enabled = clsConstants.FALSE == 1;
                            }
                            Load_Content(m_dBeginSp, m_dEndSp);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Acts only outside community mode. The picked date's whole month becomes the reload
        /// range; for example, a date on the 15th loads from DayStartOfMonth to DayEndOfMonth of
        /// that month. The fields are not updated here, and btnOk_Click reads the picker directly.
        /// </summary>
        private void dtmSP_DateChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (false == m_bCommunity)
                {
                    DateTime dNow = Convert.ToDateTime(dtmSP.DateTime.EditValue);
                    DateTime dBeginSp = Functions.DayStartOfMonth(dNow.Month, dNow.Year);
                    DateTime dEndSp = Functions.DayEndOfMonth(dNow.Month, dNow.Year);
                    Load_Content(dBeginSp, dEndSp);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Releases the designer container before the base form disposes itself.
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
        /// Creates the controls, places them in the inherited groupBox and wires the Click,
        /// DateChanged and ComboChange handlers. Tab order runs from the period combo at 0 to Exit
        /// at 7. Labels are left empty here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectItem_SP));
            this.cboPrMonth = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboEmloyee = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnExit = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dtmSP = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboSPItem = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboMonth = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.cboOrganization = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.cboOrganization);
            this.groupBox.Controls.Add(this.cboMonth);
            this.groupBox.Controls.Add(this.dtmSP);
            this.groupBox.Controls.Add(this.btnExit);
            this.groupBox.Controls.Add(this.btnOk);
            this.groupBox.Controls.Add(this.cboSPItem);
            this.groupBox.Controls.Add(this.cboPrMonth);
            this.groupBox.Controls.Add(this.cboEmloyee);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(420, 222);
            // 
            // cboPrMonth
            // 
            this.cboPrMonth.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPrMonth.HelpText = "";
            this.cboPrMonth.IsChanged = false;
            this.cboPrMonth.LabelLength = 120;
            this.cboPrMonth.LabelText = "";
            this.cboPrMonth.Location = new System.Drawing.Point(10, 80);
            this.cboPrMonth.Margin = new System.Windows.Forms.Padding(4);
            this.cboPrMonth.Name = "cboPrMonth";
            this.cboPrMonth.Size = new System.Drawing.Size(400, 20);
            this.cboPrMonth.TabIndex = 2;
            this.cboPrMonth.Text = "";
            // 
            // cboEmloyee
            // 
            this.cboEmloyee.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboEmloyee.HelpText = "";
            this.cboEmloyee.IsChanged = false;
            this.cboEmloyee.LabelLength = 120;
            this.cboEmloyee.LabelText = "";
            this.cboEmloyee.Location = new System.Drawing.Point(10, 105);
            this.cboEmloyee.Margin = new System.Windows.Forms.Padding(4);
            this.cboEmloyee.Name = "cboEmloyee";
            this.cboEmloyee.Size = new System.Drawing.Size(400, 20);
            this.cboEmloyee.TabIndex = 3;
            this.cboEmloyee.Text = "";
            // 
            // btnExit
            // 
            this.btnExit.HelpText = "";
            this.btnExit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.ImageOptions.Image")));
            this.btnExit.Location = new System.Drawing.Point(325, 185);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(85, 25);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.ImageOptions.Image")));
            this.btnOk.Location = new System.Drawing.Point(230, 185);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 25);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // dtmSP
            // 
            this.dtmSP.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtmSP.HelpText = "";
            this.dtmSP.IsChanged = false;
            this.dtmSP.LabelLength = 120;
            this.dtmSP.LabelText = "";
            this.dtmSP.Location = new System.Drawing.Point(10, 55);
            this.dtmSP.Margin = new System.Windows.Forms.Padding(4);
            this.dtmSP.Name = "dtmSP";
            this.dtmSP.Size = new System.Drawing.Size(400, 20);
            this.dtmSP.TabIndex = 1;
            this.dtmSP.Text = "";
            this.dtmSP.DateChanged += new System.EventHandler(this.dtmSP_DateChanged);
            // 
            // cboSPItem
            // 
            this.cboSPItem.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboSPItem.HelpText = "";
            this.cboSPItem.IsChanged = false;
            this.cboSPItem.LabelLength = 120;
            this.cboSPItem.LabelText = "";
            this.cboSPItem.Location = new System.Drawing.Point(10, 130);
            this.cboSPItem.Margin = new System.Windows.Forms.Padding(4);
            this.cboSPItem.Name = "cboSPItem";
            this.cboSPItem.Size = new System.Drawing.Size(400, 20);
            this.cboSPItem.TabIndex = 4;
            this.cboSPItem.Text = "";
            // 
            // cboMonth
            // 
            this.cboMonth.HelpText = "";
            this.cboMonth.LabelLength = 120;
            this.cboMonth.LabelText = "";
            this.cboMonth.Location = new System.Drawing.Point(10, 30);
            this.cboMonth.Margin = new System.Windows.Forms.Padding(4);
            this.cboMonth.Name = "cboMonth";
            this.cboMonth.Size = new System.Drawing.Size(400, 20);
            this.cboMonth.TabIndex = 0;
            this.cboMonth.Text = "";
            this.cboMonth.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboMonth_ComboChange);
            // 
            // cboOrganization
            // 
            this.cboOrganization.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboOrganization.HelpText = "";
            this.cboOrganization.IsChanged = false;
            this.cboOrganization.LabelLength = 120;
            this.cboOrganization.LabelText = "";
            this.cboOrganization.Location = new System.Drawing.Point(10, 155);
            this.cboOrganization.Margin = new System.Windows.Forms.Padding(4);
            this.cboOrganization.Name = "cboOrganization";
            this.cboOrganization.Size = new System.Drawing.Size(400, 20);
            this.cboOrganization.TabIndex = 5;
            this.cboOrganization.Text = "";
            // 
            // FrmSelectItem_SP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 222);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmSelectItem_SP";
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
