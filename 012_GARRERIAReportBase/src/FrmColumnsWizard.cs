/*
 * Runs a three-page wizard in which the user picks, groups and configures a report's columns, then
 * writes the choices back into the report's sys_reportfield rows. The constructor builds the pages
 * into the shared page area and OnLoad shows the first one. Back and Next ask the current page for
 * the name of the page to move to, and ActivateWizardPage lets the outgoing page refuse to leave
 * and the incoming page refuse to show. Finish copies each selected column's settings, taken from
 * the first page's list, onto the matching table row and closes with OK. Two side buttons open a
 * calculation list for the report and set field display names from a looked-up form.
 */
namespace GARRERIA.ReportBase
{
    using DevExpress.Utils;
    using GARRERIA.Base.Business;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using Support;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class FrmColumnsWizard : FrmBaseForm
    {
        private GARRERIAReport _report;
        /// <summary>
        /// Page callbacks return this null value to mean "stay on the current page"; the Back and
        /// Next handlers then do nothing.
        /// </summary>
        public const string NoPageChange = null;
        private IContainer components;
        protected GARRERIAButton btnBack;
        protected GARRERIAButton btnNext;
        protected GARRERIAButton btnCancel;
        protected GARRERIAButton btnFinish;
        protected GARRERIAButton btnAddExpression;
        private GARRERIAButton btnTranslate;
        private GARRERIAGroupBox garreriaGroupBox2;
        /// <summary>
        /// Holds the WizardPage instances in navigation order, filled by InitializePages; index 0
        /// must stay the add/remove-columns page because SelectedPageColumns casts it to that type.
        /// </summary>
        private ArrayList pages = new ArrayList();
        /// <summary>
        /// Index into pages of the page now shown; -1 means no page has been activated yet, so
        /// ActivateWizardPage skips the kill-active check.
        /// </summary>
        private int selectedPageID = -1;

        /// <summary>
        /// Builds only the controls, with no report and no pages, so OnLoad activates nothing and
        /// SelectedPageColumns falls back to an empty list.
        /// </summary>
        public FrmColumnsWizard()
        {
            this.InitializeComponent();
        }

        public FrmColumnsWizard(GARRERIAReport report, GARRERIAMain ftsmain) : base(ftsmain, true)
        {
            this._report = report;
            // InitializeComponent must run before InitializePages, because the pages are added to
            // groupBox and sized from its height.
            this.InitializeComponent();
            this.InitializePages();
            base.LoadLayout();
            this.groupBox.SendToBack();
            this.garreriaGroupBox2.BringToFront();
            // Assigned after LoadLayout, so this height is the one the form ends up with.
            base.Height = 600;
        }

        /// <summary>
        /// Creates the three pages hidden at the origin of the page area, sized to the form width
        /// and the area height; ActivateWizardPage later shows one at a time. The order of Add
        /// calls sets the navigation order: columns (0), groups (1), configuration (2).
        /// </summary>
        private void InitializePages()
        {
            WizPageAddRemoveColumns columns = new WizPageAddRemoveColumns(this._report, base.GARRERIAMain) {
                Visible = false,
                Location = new System.Drawing.Point(0, 0),
                Size = new System.Drawing.Size(base.Width, this.groupBox.Height)
            };
            this.groupBox.Controls.Add(columns);
            this.pages.Add(columns);
            WizPageAddRemoveGroups groups = new WizPageAddRemoveGroups(this._report, base.GARRERIAMain) {
                Visible = false,
                Location = new System.Drawing.Point(0, 0),
                Size = new System.Drawing.Size(base.Width, this.groupBox.Height)
            };
            this.groupBox.Controls.Add(groups);
            this.pages.Add(groups);
            WizPageConfigColumns columns2 = new WizPageConfigColumns(this._report, base.GARRERIAMain) {
                Visible = false,
                Location = new System.Drawing.Point(0, 0),
                Size = new System.Drawing.Size(base.Width, this.groupBox.Height)
            };
            this.groupBox.Controls.Add(columns2);
            this.pages.Add(columns2);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this.pages.Count > 0)
            {
                this.ActivateWizardPage(0);
            }
        }

        /// <summary>
        /// Throws on an index outside pages. If the current page's OnKillActive returns false, the
        /// switch stops and that page stays shown. Otherwise the target's OnSetActive must return
        /// true before selectedPageID changes and visibility swaps. Back is disabled on the first
        /// page and Next on the last.
        /// </summary>
        private void ActivateWizardPage(int index)
        {
            if ((index < 0) || (index >= this.pages.Count))
            {
                throw new ArgumentOutOfRangeException();
            }
            if (index == 0)
            {
                this.btnBack.Enabled = false;
            }
            else
            {
                this.btnBack.Enabled = true;
            }
            if (index == (this.pages.Count - 1))
            {
                this.btnNext.Enabled = false;
            }
            else
            {
                this.btnNext.Enabled = true;
            }
            WizardPage page = null;
            if (this.selectedPageID != -1)
            {
                page = (WizardPage) this.pages[this.selectedPageID];
                if (!page.OnKillActive())
                {
                    return;
                }
            }
            WizardPage page2 = (WizardPage) this.pages[index];
            if (page2.OnSetActive())
            {
                this.selectedPageID = index;
                if (page != null)
                {
                    page.Visible = false;
                }
                page2.Visible = true;
                page2.Focus();
            }
        }

        /// <summary>
        /// Does nothing on the first page. If no page has the returned name, nothing changes.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (this.selectedPageID != 0)
            {
                string str = ((WizardPage) this.pages[this.selectedPageID]).OnWizardBack();
                if (str != NoPageChange)
                {
                    foreach (WizardPage page in this.pages)
                    {
                        if (page.Name == str)
                        {
                            this.ActivateWizardPage(this.pages.IndexOf(page));
                        }
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Finish has no effect while the first page is shown. Closing with OK needs the current
        /// page's OnWizardFinish and then its OnKillActive to both return true.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            if (this.selectedPageID != 0)
            {
                WizardPage page = (WizardPage) this.pages[this.selectedPageID];
                if (page.OnWizardFinish() && page.OnKillActive())
                {
                    // Each row first has translate_id cleared and, if its stored width is more
                    // than 0xff, reportfield_type set to 1; for example, a row with width 300 gets
                    // type 1. Rows that match no selected column keep those values. A matching row
                    // has both overwritten by the selected column's Category and Level.
                    foreach (DataRow field in this._report.sys_reportfield.DataTable.Rows)
                    {
                        field["translate_id"] = string.Empty;
                        if ((int) field["width"] > 0xff)
                        {
                            field["reportfield_type"] = 1;
                        }
                        // selectedPosition is the position within the selected list, not within the table, so
                        // sequence follows the order the user chose. For example, the third
                        // selected column gets sequence 2.
                        int selectedPosition = 0;
                        foreach (ResourceRecord field2 in this.SelectedPageColumns)
                        {
                            if (field["name"].ToString() == field2.Tag)
                            {
                                field["translate_id"] = field2.Category;
                                field["caption"] = field2.Order;
                                field["decimals"] = field2.Label;
                                field["sorting"] = field2.Description;
                                field["summary_type"] = field2.Rank;
                                field["display_format"] = field2.Kind;
                                field["reportfield_type"] = field2.Level;
                                field["sequence"] = selectedPosition;
                                field["sys_format"] = field2.Scale;
                                field["width"] = field2.Index;
                                field["width_max"] = field2.Offset;
                                field["width_min"] = field2.Size;
                                field["row"] = field2.Priority;
                                field["col"] = field2.Hint;
                                field["row_span"] = field2.Source;
                                field["col_span"] = field2.Suffix;
                                field.EndEdit();
                            }
                            selectedPosition++;
                        }
                    }
                    base.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Mirrors btnBack_Click. Does nothing on the last page, and otherwise moves to the page
        /// whose Name equals the string OnWizardNext returns.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (this.selectedPageID != (this.pages.Count - 1))
            {
                string str = ((WizardPage) this.pages[this.selectedPageID]).OnWizardNext();
                if (str != NoPageChange)
                {
                    foreach (WizardPage page in this.pages)
                    {
                        if (page.Name == str)
                        {
                            this.ActivateWizardPage(this.pages.IndexOf(page));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the selection from the first page. Any failure, such as an empty pages list or a
        /// different page type at index 0, yields an empty list, and then Finish matches no rows.
        /// </summary>
        internal ArrayList SelectedPageColumns
        {
            get
            {
                try
                {
                    return ((WizPageAddRemoveColumns) this.pages[0]).SelectedColumnList;
                }
                catch
                {
                    return new ArrayList();
                }
            }
        }

        /// <summary>
        /// Opens the calculation list for this report as a non-modal window with no MDI parent.
        /// Framework exceptions go to the exception manager; any other exception is shown as an
        /// error message.
        /// </summary>
        private void btnAddExpression_Click(object sender, EventArgs e)
        {
            try
            {
                FrmSys_Form_Calculation_List calculationList = new FrmSys_Form_Calculation_List(base.GARRERIAMain, this._report.Report_ID) {
                    MdiParent = null
                };
                calculationList.Show();
            }
            catch (GARRERIAException exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
            catch (Exception exception2)
            {
                GARRERIAMessageBox.ShowErrorMessage(exception2.Message);
            }
        }

        /// <summary>
        /// Asks for a form name, loads that form's rows by form_code, and gives each report field
        /// the column_name of the first loaded row whose name ends with the field's name. For
        /// example, a field "amount" takes its display name from a row named "x_amount".
        /// </summary>
        private void btnTranslate_Click(object sender, EventArgs e)
        {
            try
            {
                FrmInputTranslateID input = new FrmInputTranslateID();
                if (input.ShowDialog(this) == DialogResult.OK)
                {
                    base.GARRERIAMain.WaitDialogShow("", "", 30, 1);
                    string query = "select * from " + ((base.GARRERIAMain.Language == Language.VN) ? "" : ("vw_system_report_ml" + base.GARRERIAMain.Language)) + " where form_code = @form_code";
                    DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "@form_code", DbType.String, input.FormName);
                    DataTable table = base.GARRERIAMain.DbMain.LoadDataTable(sqlStringCommand, query);
                    foreach (DataRow field in this._report.sys_reportfield.DataTable.Rows)
                    {
                        DataRow rfReportField = field;
                        try
                        {
                            // First throws when no row matches; the empty catch skips that field
                            // and leaves its display name unchanged.
                            string displayName = table.Rows.Cast<DataRow>().Where<DataRow>(rfReportFieldRow => rfReportFieldRow["name"].ToString().EndsWith(rfReportField["name"].ToString())).Select<DataRow, string>(rl => rl["column_name"].ToString()).First<string>();
                            base.GARRERIAMain.ResourceManager.SetFieldDisplayName(this._report.Report_ID, rfReportField["name"].ToString(), displayName);
                        }
                        catch
                        {
                        }
                    }
                    base.GARRERIAMain.WaitDialogHide();
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("U0030"));
                }
            }
            catch (GARRERIAException exception)
            {
                base.GARRERIAMain.WaitDialogHide();
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
            finally
            {
                // Runs on every exit path, so the wait dialog is closed even when an exception
                // other than GARRERIAException leaves this method.
                base.GARRERIAMain.WaitDialogHide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the navigation, Finish, expression and translate buttons inside the top strip,
        /// garreriaGroupBox2, and wires each button's Click to its handler. groupBox fills the rest
        /// of the form as the page area.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmColumnsWizard));
            this.btnBack = new GARRERIAButton();
            this.btnNext = new GARRERIAButton();
            this.btnCancel = new GARRERIAButton();
            this.btnFinish = new GARRERIAButton();
            this.btnAddExpression = new GARRERIAButton();
            this.btnTranslate = new GARRERIAButton();
            this.garreriaGroupBox2 = new GARRERIAGroupBox();
            this.groupBox.BeginInit();
            this.garreriaGroupBox2.BeginInit();
            this.garreriaGroupBox2.SuspendLayout();
            base.SuspendLayout();
            this.groupBox.Appearance.BackColor = SystemColors.Control;
            this.groupBox.BlankWidth = 10;
            this.groupBox.Dock = DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(10, 50);
            this.groupBox.Margin = new Padding(10);
            this.groupBox.Size = new System.Drawing.Size(620, 0x228);
            this.btnBack.HelpText = "";
            this.btnBack.Location = new System.Drawing.Point(0x138, 8);
            this.btnBack.Margin = new Padding(5);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(0x4c, 0x16);
            this.btnBack.TabIndex = 3;
            this.btnBack.Text = "<Back";
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.btnNext.HelpText = "";
            this.btnNext.Location = new System.Drawing.Point(0x184, 8);
            this.btnNext.Margin = new Padding(5);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(0x4c, 0x16);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "Next>";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(0x1d4, 8);
            this.btnCancel.Margin = new Padding(5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(0x4c, 0x16);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnFinish.HelpText = "";
            this.btnFinish.Location = new System.Drawing.Point(0x193, 0x30);
            this.btnFinish.Margin = new Padding(5);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(0x74, 0x16);
            this.btnFinish.TabIndex = 2;
            this.btnFinish.Text = "&Finish";
            this.btnFinish.Click += new EventHandler(this.btnFinish_Click);
            this.btnAddExpression.HelpText = "";
            this.btnAddExpression.ImageOptions.Image = (Image) manager.GetObject("btnAddExpression.ImageOptions.Image");
            this.btnAddExpression.Location = new System.Drawing.Point(0x97, 0x30);
            this.btnAddExpression.Margin = new Padding(5);
            this.btnAddExpression.Name = "btnAddExpression";
            this.btnAddExpression.Size = new System.Drawing.Size(0x28, 0x16);
            this.btnAddExpression.TabIndex = 5;
            this.btnAddExpression.ToolTip = "Add expression";
            this.btnAddExpression.Click += new EventHandler(this.btnAddExpression_Click);
            this.btnTranslate.Appearance.Options.UseTextOptions = true;
            this.btnTranslate.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnTranslate.HelpText = "";
            this.btnTranslate.ImageOptions.Image = (Image) manager.GetObject("btnTranslate.ImageOptions.Image");
            this.btnTranslate.Location = new System.Drawing.Point(0x40, 0x30);
            this.btnTranslate.Name = "btnTranslate";
            this.btnTranslate.Size = new System.Drawing.Size(0x51, 0x16);
            this.btnTranslate.TabIndex = 6;
            this.btnTranslate.Text = "Translate";
            this.btnTranslate.Click += new EventHandler(this.btnTranslate_Click);
            this.garreriaGroupBox2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.garreriaGroupBox2.Controls.Add(this.btnAddExpression);
            this.garreriaGroupBox2.Controls.Add(this.btnTranslate);
            this.garreriaGroupBox2.Controls.Add(this.btnBack);
            this.garreriaGroupBox2.Controls.Add(this.btnCancel);
            this.garreriaGroupBox2.Controls.Add(this.btnFinish);
            this.garreriaGroupBox2.Controls.Add(this.btnNext);
            this.garreriaGroupBox2.Dock = DockStyle.Top;
            this.garreriaGroupBox2.Location = new System.Drawing.Point(10, 0);
            this.garreriaGroupBox2.Name = "garreriaGroupBox2";
            this.garreriaGroupBox2.Size = new System.Drawing.Size(620, 50);
            this.garreriaGroupBox2.TabIndex = 5;
            this.garreriaGroupBox2.Text = "garreriaGroupBox2";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.ClientSize = new System.Drawing.Size(640, 600);
            base.Controls.Add(this.garreriaGroupBox2);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Margin = new Padding(5);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmAddRemoveColumns";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmAddRemoveColumns";
            base.Controls.SetChildIndex(this.groupBox, 0);
            base.Controls.SetChildIndex(this.garreriaGroupBox2, 1);
            this.groupBox.EndInit();
            this.garreriaGroupBox2.EndInit();
            this.garreriaGroupBox2.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
