/*
 * Turns a pay period, the entries picked in several combo and check-list controls, and a
 * bank-office choice into filter strings, then opens FrmLenhChuyenRenbevan_Pint with them. The
 * parameterized constructor sets state in a fixed order: field defaults, caller arguments,
 * current-month bounds, designer layout, then InitData. InitData loads the bank-office table and
 * the organization tables into Ds, and only after that are the combos that read Ds filled. Picking
 * a period overwrites dayStart and dayEnd, and the check box toggles needchoose_preiod.
 * btnPrint_Click reads both to validate input and decide whether to open the print form.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Dialog that gathers the pay period, bank accounts, bank office and optional person type,
    /// then opens FrmLenhChuyenRenbevan_Pint for the chosen range.
    /// </summary>
    public class FrmPr_LenhChuyenRenbevan : Form
    {
        #region Contructors
        /// <summary>
        /// Runs only the designer layout. _ftsmain, Ds and _dtbcbbank stay null, so handlers that
        /// read them need the other constructor.
        /// </summary>
        public FrmPr_LenhChuyenRenbevan()
        {
            this.dayStart = DateTime.Today;
            this.dayEnd = DateTime.Today;
            this.employeeIds = string.Empty;
            this.is_salary_amount = (IntConstants.Get(185932) != default(int));
            this.paymentType = string.Empty;
            this.payment_order_no = string.Empty;
            this.bank_acc = string.Empty;
            this.document_no = string.Empty;
            this.bank_office = string.Empty;
            this.needchoose_preiod = (IntConstants.Get(185936) != default(int));

            this.InitializeComponent();
        }
        /// <summary>
        /// The field defaults below are set first and then partly overwritten by the arguments.
        /// This keeps every string non-null before any handler can read it.
        /// </summary>
        public FrmPr_LenhChuyenRenbevan(GARRERIAMain ftsmain, string payment_order_no, string paymenttype, bool isSalaryNew = false)
        {
            this.dayStart = DateTime.Today;
            this.dayEnd = DateTime.Today;
            this.employeeIds = string.Empty;
            this.is_salary_amount = (IntConstants.Get(185940) != default(int));
            this.paymentType = string.Empty;
            this.payment_order_no = string.Empty;
            this.bank_acc = string.Empty;
            this.document_no = string.Empty;
            this.bank_office = string.Empty;
            this.needchoose_preiod = (IntConstants.Get(185944) != default(int));

            this._ftsmain = ftsmain;
            this.paymentType = paymenttype;
            this.payment_order_no = payment_order_no;
            this.isSalaryNew = isSalaryNew;

            this.dayStart = Functions.DayStartOfMonth(DateTime.Today.Month, DateTime.Today.Year);
            this.dayEnd = Functions.DayEndOfMonth(DateTime.Today.Month, DateTime.Today.Year);

            this.InitializeComponent();
            // Must follow InitializeComponent, because InitData calls Set on fCCBanksOffice. It
            // must come before the Set calls below, because they receive Ds, which InitData
            // creates.
            this.InitData();
            this._ftsmain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SALARY_BANKACC, MIRORIAFunctionCollection.VIEW_PR_SALARY_BANKACC, DataAction.ViewAction, DataAction.ExecuteAction);
            ArrayList periodList = ReportPeriod.LoadReportPeriodByMonth_PR(this._ftsmain, IntConstants.Get(185948) != default(int));
            this.fCSingleComboPeriod.Set(periodList);
            this.fCCBanksAccounts.Set(this._ftsmain, this.Ds, StringTable.Get(3119));
            this.fCCOrg.Set(this._ftsmain, this.Ds, StringTable.Get(80116));
            this.fCCPersonType.Set(this._ftsmain, StringTable.Get(80612), StringTable.Get(8117), this.Ds, StringTable.Get(81594), StringTable.Get(49226), (ComboComType)IntConstants.Get(185952), (IntConstants.Get(185956) != default(int)));
            // Overrides the visibility that InitData gave fCCBanksOffice, so this constructor has
            // the final say.
            this.fCCBanksOffice.Visible = (IntConstants.Get(185960) != default(int));

            // When the end month equals a fixed constant, the item counted back from the end of
            // the list is selected. Otherwise the loop selects the first period whose end month is
            // a fixed offset from dayEnd.Month. If no period matches, nothing is selected.
            if (this.dayEnd.Month == IntConstants.Get(185964))
            {
                this.fCSingleComboPeriod.ComboBox.SelectedIndex = this.fCSingleComboPeriod.ComboBox.Properties.Items.Count - IntConstants.Get(185968);
            }
            else
            {
                var i = IntConstants.Get(185972);
                while (i < this.fCSingleComboPeriod.ComboBox.Properties.Items.Count)
                {
                    // Every item in the combo must be a ReportPeriod, or this cast throws.
                    if (((ReportPeriod)this.fCSingleComboPeriod.ComboBox.Properties.Items[i]).DayEnd.Month == this.dayEnd.Month - IntConstants.Get(185976))
                    {
                        this.fCSingleComboPeriod.ComboBox.SelectedIndex = i;
                        break;
                    }
                    i += IntConstants.Get(185980);
                }
            }
            this.chbp_no_person.CheckBox.Checked = (IntConstants.Get(185984) != default(int));
            this.fCCPersonType.Visible = (IntConstants.Get(185988) != default(int));

            // Reads the Ds table under the same name passed to fCCBanksAccounts.Set.
            if ((this.Ds.Tables[StringTable.Get(3119)].Rows.Count > IntConstants.Get(185992)))
            {
                // Finds the first row whose checked column is blank. A DBNull value also counts,
                // since it converts to an empty string. That row's other column becomes the
                // preselected value, and if no row matches, the edit value is left as it was.
                DataRow r_select_data = System.Data.DataTableExtensions.AsEnumerable(this.Ds.Tables[StringTable.Get(3119)]).FirstOrDefault(o => string.IsNullOrWhiteSpace(o[StringTable.Get(59603)].ToString()));
                if (r_select_data != null)
                {
                    this.fCCBanksAccounts.PopupEdit.EditValue = r_select_data[StringTable.Get(3162)].ToString();
                }
            }
        }
        #endregion #Contructors

        #region Functions of control event

        /// <summary>
        /// The clicked control must sit directly on a PopupContainerControl whose OwnerEdit is a
        /// PopupBaseEdit, or a cast throws. ClosePopup accepts the popup, while chbpi_cancel_Click
        /// discards it through CancelPopup.
        /// </summary>
        private void chbpi_ok_Click(object sender, EventArgs e)
        {
            ((PopupBaseEdit)((PopupContainerControl)((Control)sender).Parent).OwnerEdit).ClosePopup();
        }

        private void chbpi_cancel_Click(object sender, EventArgs e)
        {
            ((PopupBaseEdit)((PopupContainerControl)((Control)sender).Parent).OwnerEdit).CancelPopup();
        }

        /// <summary>
        /// Only chooses between two error messages by e.Cancel. It leaves e.Cancel unchanged, so
        /// whether the popup opens does not depend on this handler.
        /// </summary>
        private void chbp_employee_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (e.Cancel)
            {
                GARRERIAMessageBox.ShowErrorMessage(StringTable.Get(443869));
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(StringTable.Get(23447));
            }
        }
        #endregion #Functions of control event

        #region Functions of data and others

        /// <summary>
        /// Replaces Ds on every call, so tables added to an earlier Ds are lost.
        /// </summary>
        private void InitData()
        {
            this.Ds = new System.Data.DataSet(StringTable.Get(443882));

            #region Get bank office

            try
            {
                // The command text is built from fixed pieces plus a provider-specific parameter
                // name. The current user's EmployeeId is bound as a parameter rather than
                // concatenated into the text.
                string sqlCommand = StringTable.Get(443891) + this._ftsmain.DbMain.BuildParameterName(StringTable.Get(4996));
                sqlCommand = sqlCommand + StringTable.Get(362517);
                DbCommand cmd = this._ftsmain.DbMain.GetSqlStringCommand(sqlCommand);
                this._ftsmain.DbMain.AddInParameter(cmd, StringTable.Get(4996), (DbType)IntConstants.Get(185516), this._ftsmain.UserInfo.EmployeeId);
                this._dtbcbbank = this._ftsmain.DbMain.LoadDataTable(cmd, StringTable.Get(139902));
                // A null or empty result is turned into an exception with localized text. The
                // catch below logs it and rethrows, so the constructor fails.
                if ((this._dtbcbbank == null || this._dtbcbbank.Rows.Count == 0))
                {
                    throw new Exception(this._ftsmain.ResourceManager.GetLocalizedText(StringTable.Get(157888), StringTable.Get(157923)));
                }
                this.fCCBanksOffice.Set(this._ftsmain, this._dtbcbbank, StringTable.Get(306217), StringTable.Get(306256), (ComboComType)IntConstants.Get(185520), (IntConstants.Get(185524) != default(int)));
                // Preselects the value column of the row at a fixed index, which assumes the table
                // has at least that many rows.
                this.fCCBanksOffice.ComboBox.EditValue = this._dtbcbbank.Rows[IntConstants.Get(185528)][StringTable.Get(306217)].ToString();
                this.fCCBanksOffice.Visible = (IntConstants.Get(185532) != default(int));
                // Keys the table on its value column, so rows can be looked up by the combo's edit
                // value.
                this._dtbcbbank.PrimaryKey = new[] { this._dtbcbbank.Columns[StringTable.Get(306217)] };
            }
            catch (Exception exp)
            {
                ExceptionManager.SaveLogError(StringTable.Get(362724), exp);
                throw exp;
            }

            #endregion #Get bank office

            // Adds a copy, not the shared table, so changes made through this form's Ds do not
            // reach _ftsmain's table.
            this.Ds.Tables.Add(this._ftsmain.TablePr_Hr_Organization.Copy());
            DataTable dtbtable = this._ftsmain.TableManager.LoadOrganizationTable(this.Ds, StringTable.Get(80116));
            DataTable dtdepartment = this._ftsmain.TableManager.LoadOrganizationTable(this.Ds, StringTable.Get(80612));
        }

        /// <summary>
        /// Validates input, builds the filter strings and may open the print form. It returns
        /// early, showing an error, when no fCCBanksAccounts entry is chosen or when the period
        /// start equals its end.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Cleared on each click so the bank-office value is rebuilt from the current controls.
            // bank_acc and document_no are only assigned when their control has a value.
            this.bank_office = string.Empty;
            if (this.fCCPersonType.ComboBox.EditValue != null)
            {
                this.bank_acc = this.fCCPersonType.ComboBox.EditValue.ToString();
            }
            if (this.fCCBanksAccounts.PopupEdit.EditValue != null)
            {
                this.document_no = this.fCCBanksAccounts.PopupEdit.EditValue.ToString();
            }
            if (this.fCCOrg.PopupEdit.EditValue != null)
            {
                this.bank_office = this.fCCOrg.PopupEdit.EditValue.ToString();
            }

            string sql_org_select = string.Empty;
            string whereclause = string.Empty;
            // Splits the multi-selection on a separator and wraps each non-blank trimmed item in a
            // fixed prefix and suffix. For items X and Y the clause is
            // prefix+X+suffix+prefix+Y+suffix. The Substring then drops characters at both ends by
            // constant counts. String.Substring throws if that start or length falls outside the
            // string, so enough characters must have been appended.
            if (this.bank_office.Length > IntConstants.Get(185544))
            {
                string[] office_items = Functions.ParseStringbySymbol(this.bank_office, StringTable.Get(11826));
                int i = IntConstants.Get(185548);
                while (i < office_items.Length)
                {
                    string office_item = office_items[i].Trim();
                    if (office_item.Length > IntConstants.Get(185552))
                    {
                        if (whereclause.Length == 0)
                        {
                            whereclause = StringTable.Get(6511) + office_item + StringTable.Get(182151);
                        }
                        else
                        {
                            whereclause = whereclause + StringTable.Get(6511) + office_item + StringTable.Get(182151);
                        }
                    }
                    i += IntConstants.Get(185556);
                }
                this.bank_office = whereclause.Substring(IntConstants.Get(185560), whereclause.Length - IntConstants.Get(185564));
            }

            if (this.document_no.Length == 0)
            {
                GARRERIAMessageBox.ShowErrorMessage(this._ftsmain.MsgManager.Localize(StringTable.Get(444835)));
                return;
            }

            // With isSalaryNew, the bank-office combo value replaces any clause built from fCCOrg.
            // Without it, the combo is used only when that clause is empty.
            if (this.isSalaryNew || this.bank_office == string.Empty)
            {
                if (this.fCCBanksOffice.ComboBox.EditValue != null)
                {
                    this.bank_office = this.fCCBanksOffice.ComboBox.EditValue.ToString();
                }
            }

            string[] org_items = Functions.ParseStringbySymbol(this.document_no, StringTable.Get(11826));
            int j = IntConstants.Get(185568);
            while (j < org_items.Length)
            {
                string org_item = org_items[j].Trim();
                if (org_item.Length > IntConstants.Get(185572))
                {
                    if (sql_org_select.Length == 0)
                    {
                        sql_org_select = StringTable.Get(6511) + org_item + StringTable.Get(182151) + Dm_Pr_Organization.GetIdNodeChild(this._ftsmain, org_item);
                    }
                    else
                    {
                        sql_org_select = sql_org_select + StringTable.Get(6511) + org_item + StringTable.Get(182151) + Dm_Pr_Organization.GetIdNodeChild(this._ftsmain, org_item);
                    }
                }
                j += IntConstants.Get(185600);
            }
            this.document_no = sql_org_select.Substring(IntConstants.Get(185604), sql_org_select.Length - IntConstants.Get(185608));

            // Rejects a range whose start and end are equal. With the parameterized constructor
            // this cannot happen before a period is picked, because the defaults span a whole
            // month.
            if (this.dayStart.CompareTo(this.dayEnd) == 0)
            {
                GARRERIAMessageBox.ShowErrorMessage(this._ftsmain.MsgManager.Localize(StringTable.Get(444924)));
                return;
            }

            // Stays empty unless fCCBanksOffice is visible and has a non-blank value. The sqlStr
            // and filter outputs are discarded, and only the returned clause goes to the print
            // form.
            var wheresqlperson = string.Empty;
            if (this.fCCBanksOffice.Visible)
            {
                if (this.fCCBanksOffice.ComboBox.EditValue.ToString().Length > IntConstants.Get(185612) && this._dtbcbbank != null)
                {
                    var selectvalue = this.fCCBanksOffice.ComboBox.EditValue.ToString().Trim();
                    string sqlStr = string.Empty;
                    string filter = string.Empty;

                    if (selectvalue != string.Empty)
                    {
                        wheresqlperson = Pr_Timekeeping_Type.Get_Filter_From_TimeKeeping_Type(this._ftsmain, selectvalue, out sqlStr, out filter);
                    }
                }
            }

            // When needchoose_preiod is set, the print form opens even if bank_acc is empty.
            // Otherwise bank_acc must be non-blank, or the error below is shown.
            if (this.needchoose_preiod)
            {
                FrmLenhChuyenRenbevan_Pint frm = new FrmLenhChuyenRenbevan_Pint(this._ftsmain, IntConstants.Get(185616) != default(int), this.bank_acc, this.document_no, this.bank_office,
                                                                        this.dayStart, this.dayEnd, this.paymentType, this.payment_order_no, wheresqlperson, this.isSalaryNew);

                DialogResult dlg = frm.ShowDialog();
                return;
            }
            else
            {
                if (this.bank_acc.Length > IntConstants.Get(185620))
                {
                    FrmLenhChuyenRenbevan_Pint frm = new FrmLenhChuyenRenbevan_Pint(this._ftsmain, IntConstants.Get(185624) != default(int), this.bank_acc, this.document_no, this.bank_office,
                                                                            this.dayStart, this.dayEnd, this.paymentType, this.payment_order_no, wheresqlperson, this.isSalaryNew);
                    DialogResult dlg = frm.ShowDialog();
                    return;
                }
            }

            GARRERIAMessageBox.ShowErrorMessage(this._ftsmain.MsgManager.Localize(StringTable.Get(444965)));
        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it and returns that value to
        /// the caller.
        /// </summary>
        private void btnHoanThanh_Click(object sender, EventArgs e)
        {
            this.DialogResult = (DialogResult)IntConstants.Get(185628);
        }

        /// <summary>
        /// Caches the selected ReportPeriod and copies its bounds into dayStart and dayEnd, which
        /// btnPrint_Click passes on. Only GARRERIAException is handled, so a failed cast
        /// propagates.
        /// </summary>
        private void fCSingleComboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                reportPeriod = (ReportPeriod)this.fCSingleComboPeriod.ComboBox.SelectedItem;
                dayStart = reportPeriod.DayStart;
                dayEnd = reportPeriod.DayEnd;
            }
            catch (GARRERIAException exp)
            {
                this._ftsmain.ExceptionManager.ProcessException(exp);
            }
        }

        /// <summary>
        /// Both branches set needchoose_preiod and fCCPersonType visibility from constants. This
        /// decides whether btnPrint_Click requires a fCCPersonType value.
        /// </summary>
        private void chbp_no_person_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.chbp_no_person.CheckBox.Checked)
                {
                    this.needchoose_preiod = IntConstants.Get(185632) != default(int);
                    this.fCCPersonType.Visible = (IntConstants.Get(185636) != default(int));
                }
                else
                {
                    this.needchoose_preiod = (IntConstants.Get(185640) != default(int));
                    this.fCCPersonType.Visible = (IntConstants.Get(185644) != default(int));
                }
            }
            catch (GARRERIAException exp)
            {
                this._ftsmain.ExceptionManager.ProcessException(exp);
            }
        }
        #endregion #Functions of data and others

        #region Private member variable
        private GARRERIAMain _ftsmain;
        /// <summary>
        /// The period sent to the print form. It starts as today or the current month and is
        /// replaced on each period change.
        /// </summary>
        private DateTime dayStart, dayEnd;
        private string employeeIds;
        private DataSet Ds;
        public bool is_salary_amount;

        private bool isSalaryNew;

        private string paymentType;
        private ReportPeriod reportPeriod;
        private string payment_order_no;
        /// <summary>
        /// Bank-office rows loaded for the current user in InitData. btnPrint_Click only builds the
        /// person filter when this is non-null.
        /// </summary>
        private DataTable _dtbcbbank;

        /// <summary>
        /// Filled in btnPrint_Click from fCCPersonType, fCCBanksAccounts and fCCOrg (or the
        /// bank-office combo), in that order. document_no and bank_office end up as the assembled
        /// filter strings.
        /// </summary>
        private string bank_acc, document_no, bank_office;

        /// <summary>
        /// When true, btnPrint_Click opens the print form without requiring bank_acc. It is
        /// initialized from a constant and flipped by the check box.
        /// </summary>
        private bool needchoose_preiod;

        #endregion #Private member variable

        #region Windows Form Designer generated code
        private IContainer components;
        private GARRERIAButton btnPrint;
        private GARRERIAButton btnHoanThanh;
        private GARRERIASingleComboCom fCSingleComboPeriod;
        private GARRERIACheckListCom fCCBanksAccounts;
        private GARRERIAComboCom fCCPersonType;
        private GARRERIACheckListCom fCCOrg;
        private GARRERIACheckCom chbp_no_person;
        private GARRERIAComboCom fCCBanksOffice;

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every position, size, label and flag is read from IntConstants or StringTable rather
        /// than written literally. Only chbp_no_person, fCSingleComboPeriod, btnHoanThanh and
        /// btnPrint get event handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPr_LenhChuyenRenbevan));
            this.fCCBanksOffice = new GARRERIAComboCom();
            this.chbp_no_person = new GARRERIACheckCom();
            this.fCCOrg = new GARRERIACheckListCom();
            this.fCCPersonType = new GARRERIAComboCom();
            this.fCCBanksAccounts = new GARRERIACheckListCom();
            this.fCSingleComboPeriod = new GARRERIASingleComboCom();
            this.btnHoanThanh = new GARRERIAButton();
            this.btnPrint = new GARRERIAButton();
            this.SuspendLayout();
            // 
            // fCCBanksOffice
            // 
            this.fCCBanksOffice.DisableBackColor = Color.WhiteSmoke;
            this.fCCBanksOffice.HelpText = "";
            this.fCCBanksOffice.IsChanged = IntConstants.Get(185648) != 0;
            this.fCCBanksOffice.LabelLength = IntConstants.Get(185652);
            this.fCCBanksOffice.LabelText = StringTable.Get(303126);
            this.fCCBanksOffice.Location = new Point(IntConstants.Get(185656), IntConstants.Get(185660));
            this.fCCBanksOffice.Margin = new Padding(IntConstants.Get(185664));
            this.fCCBanksOffice.Name = StringTable.Get(303147);
            this.fCCBanksOffice.Size = new Size(IntConstants.Get(185668), IntConstants.Get(185672));
            this.fCCBanksOffice.TabIndex = IntConstants.Get(185676);
            this.fCCBanksOffice.Text = StringTable.Get(303126);
            // 
            // chbp_no_person
            // 
            this.chbp_no_person.BackColor = Color.Transparent;
            this.chbp_no_person.HelpText = "";
            this.chbp_no_person.LabelLenght = IntConstants.Get(185680);
            this.chbp_no_person.LabelText = StringTable.Get(445020);
            this.chbp_no_person.Location = new Point(IntConstants.Get(185684), IntConstants.Get(185688));
            this.chbp_no_person.Margin = new Padding(IntConstants.Get(185692));
            this.chbp_no_person.Name = StringTable.Get(440302);
            this.chbp_no_person.Size = new Size(IntConstants.Get(185696), IntConstants.Get(185700));
            this.chbp_no_person.TabIndex = IntConstants.Get(185704);
            this.chbp_no_person.Text = StringTable.Get(445020);
            this.chbp_no_person.CheckedChanged += new EventHandler(this.chbp_no_person_CheckedChanged);
            // 
            // fCCOrg
            // 
            this.fCCOrg.LabelLength = IntConstants.Get(185708);
            this.fCCOrg.LabelText = StringTable.Get(445087);
            this.fCCOrg.Location = new Point(IntConstants.Get(185712), IntConstants.Get(185716));
            this.fCCOrg.Margin = new Padding(IntConstants.Get(185720));
            this.fCCOrg.Name = StringTable.Get(445118);
            this.fCCOrg.Size = new Size(IntConstants.Get(185724), IntConstants.Get(185728));
            this.fCCOrg.TabIndex = IntConstants.Get(185732);
            this.fCCOrg.Text = StringTable.Get(445087);
            this.fCCOrg.Visible = IntConstants.Get(185736) != 0;
            // 
            // fCCPersonType
            // 
            this.fCCPersonType.BackColor = Color.Transparent;
            this.fCCPersonType.DisableBackColor = Color.WhiteSmoke;
            this.fCCPersonType.HelpText = "";
            this.fCCPersonType.IsChanged = IntConstants.Get(185740) != 0;
            this.fCCPersonType.LabelLength = IntConstants.Get(185744);
            this.fCCPersonType.LabelText = StringTable.Get(445155);
            this.fCCPersonType.Location = new Point(IntConstants.Get(185748), IntConstants.Get(185752));
            this.fCCPersonType.Margin = new Padding(IntConstants.Get(185756));
            this.fCCPersonType.Name = StringTable.Get(445184);
            this.fCCPersonType.Size = new Size(IntConstants.Get(185760), IntConstants.Get(185764));
            this.fCCPersonType.TabIndex = IntConstants.Get(185768);
            this.fCCPersonType.Text = StringTable.Get(445155);
            // 
            // fCCBanksAccounts
            // 
            this.fCCBanksAccounts.LabelLength = IntConstants.Get(185772);
            this.fCCBanksAccounts.LabelText = StringTable.Get(445205);
            this.fCCBanksAccounts.Location = new Point(IntConstants.Get(185776), IntConstants.Get(185780));
            this.fCCBanksAccounts.Margin = new Padding(IntConstants.Get(185784));
            this.fCCBanksAccounts.Name = StringTable.Get(445238);
            this.fCCBanksAccounts.Size = new Size(IntConstants.Get(185788), IntConstants.Get(185792));
            this.fCCBanksAccounts.TabIndex = IntConstants.Get(185796);
            this.fCCBanksAccounts.Text = StringTable.Get(445205);
            // 
            // fCSingleComboPeriod
            // 
            this.fCSingleComboPeriod.BackColor = Color.Transparent;
            this.fCSingleComboPeriod.Font = new Font(StringTable.Get(2050), IntConstants.FloatResources(185800), (FontStyle)IntConstants.Get(185804), (GraphicsUnit)IntConstants.Get(185808), (byte)IntConstants.Get(185812));
            this.fCSingleComboPeriod.HelpText = "";
            this.fCSingleComboPeriod.LabelLength = IntConstants.Get(185816);
            this.fCSingleComboPeriod.LabelText = StringTable.Get(11269);
            this.fCSingleComboPeriod.Location = new Point(IntConstants.Get(185820), IntConstants.Get(185824));
            this.fCSingleComboPeriod.Margin = new Padding(IntConstants.Get(185828));
            this.fCSingleComboPeriod.Name = StringTable.Get(11292);
            this.fCSingleComboPeriod.Size = new Size(IntConstants.Get(185832), IntConstants.Get(185836));
            this.fCSingleComboPeriod.TabIndex = IntConstants.Get(185840);
            this.fCSingleComboPeriod.Text = StringTable.Get(11269);
            this.fCSingleComboPeriod.ComboChange += new ComboChangedEventHandler(this.fCSingleComboPeriod_ComboChange);
            // 
            // btnHoanThanh
            // 
            this.btnHoanThanh.HelpText = "";
            this.btnHoanThanh.Image = (Image)resources.GetObject(StringTable.Get(283537));
            this.btnHoanThanh.Location = new Point(IntConstants.Get(185844), IntConstants.Get(185848));
            this.btnHoanThanh.Margin = new Padding(IntConstants.Get(185852));
            this.btnHoanThanh.Name = StringTable.Get(95195);
            this.btnHoanThanh.Size = new Size(IntConstants.Get(185856), IntConstants.Get(185860));
            this.btnHoanThanh.TabIndex = IntConstants.Get(185864);
            this.btnHoanThanh.Text = StringTable.Get(284063);
            this.btnHoanThanh.Click += new EventHandler(this.btnHoanThanh_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.HelpText = "";
            this.btnPrint.Image = (Image)resources.GetObject(StringTable.Get(315067));
            this.btnPrint.Location = new Point(IntConstants.Get(185868), IntConstants.Get(185872));
            this.btnPrint.Margin = new Padding(IntConstants.Get(185876));
            this.btnPrint.Name = StringTable.Get(315094);
            this.btnPrint.Size = new Size(IntConstants.Get(185880), IntConstants.Get(185884));
            this.btnPrint.TabIndex = IntConstants.Get(185888);
            this.btnPrint.Text = StringTable.Get(29434);
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // FrmPr_LenhChuyenRenbevan
            // 
            this.AutoScaleDimensions = new SizeF(IntConstants.FloatResources(185892), IntConstants.FloatResources(185896));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(185900);
            this.ClientSize = new Size(IntConstants.Get(185904), IntConstants.Get(185908));
            this.ControlBox = IntConstants.Get(185912) != 0;
            this.Controls.Add(this.fCCBanksOffice);
            this.Controls.Add(this.chbp_no_person);
            this.Controls.Add(this.fCCOrg);
            this.Controls.Add(this.fCCPersonType);
            this.Controls.Add(this.fCCBanksAccounts);
            this.Controls.Add(this.fCSingleComboPeriod);
            this.Controls.Add(this.btnHoanThanh);
            this.Controls.Add(this.btnPrint);
            this.FormBorderStyle = (FormBorderStyle)IntConstants.Get(185916);
            this.Margin = new Padding(IntConstants.Get(185920));
            this.Name = StringTable.Get(445281);
            this.StartPosition = (FormStartPosition)IntConstants.Get(185924);
            this.Text = StringTable.Get(445322);
            this.ResumeLayout(IntConstants.Get(185928) != 0);
        }
        #endregion #Windows Form Designer generated code
    }
}
