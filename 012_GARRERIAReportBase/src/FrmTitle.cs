/*
 * Loads a report's name, print date, period name, five sub-title choices, five footer texts with
 * their names and a currency text into editors, and writes the edited values back to the same
 * report object only when OK is clicked. The report constructor assigns the report, builds the
 * controls, fills and preselects the five filter combo boxes, then copies the text fields. Combo
 * box item 0 is always a blank entry, so filter i sits at item i + 1, and OK_Click undoes that
 * shift when storing sub-titles. Cancel only sets the dialog result, so the report keeps its
 * earlier values.
 */
using System;
using System.Windows.Forms;

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// 輸出規格設定
    /// </summary>
    public partial class FrmTitle : Base.Forms.FrmBaseForm
    {
        #region Fields
        /// <summary>
        /// The caller's report object, read when the form opens and changed in place by OK_Click.
        /// </summary>
        private GARRERIAReport GARRERIAReport;
        #endregion

        #region Constructors
        /// <summary>
        /// Only builds the controls; no report is loaded, so the editors keep their designer
        /// placeholder texts.
        /// </summary>
        public FrmTitle()
        {
            InitializeComponent();
        }

        public FrmTitle(GARRERIAReport report, Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, true)
        {
            // The report must be set before SetControlStyle and GetOthers run, because both read
            // it, and InitializeComponent must run first so the editors they fill exist.
            GARRERIAReport = report;

            InitializeComponent();

            SetControlStyle();
            GetOthers();

            LoadLayout();
        }

        private void SetControlStyle()
        {
            // With fewer filters than boxes, the extra boxes are disabled but still filled below.
            // For example, with 2 filters, boxes 3 to 5 are disabled and each holds the blank
            // entry plus 2 items.
            if (GARRERIAReport.Filter_List.Length < 5)
                comboBoxEdit5.Enabled = false;
            if (GARRERIAReport.Filter_List.Length < 4)
                comboBoxEdit4.Enabled = false;
            if (GARRERIAReport.Filter_List.Length < 3)
                comboBoxEdit3.Enabled = false;
            if (GARRERIAReport.Filter_List.Length < 2)
                comboBoxEdit2.Enabled = false;
            if (GARRERIAReport.Filter_List.Length < 1)
                comboBoxEdit1.Enabled = false;

            // The blank entry at index 0 means "no sub-title"; OK_Click stores an empty string for
            // it.
            int iNull = comboBoxEdit1.Properties.Items.Add("");
            int jNull = comboBoxEdit2.Properties.Items.Add("");
            int kNull = comboBoxEdit3.Properties.Items.Add("");
            int lNull = comboBoxEdit4.Properties.Items.Add("");
            int mNull = comboBoxEdit5.Properties.Items.Add("");

            // Each box lists the display text from GetMessage, while Sub_Title keeps the raw
            // Filter_List entries, so selections are matched and stored by position, not by the
            // shown text.
            for (int i = 0; i < GARRERIAReport.Filter_List.Length; i++)
            {
                int j = comboBoxEdit1.Properties.Items.Add(GARRERIAMain.TableManager.GetMessage(GARRERIAReport.Filter_List[i]));
                int k = comboBoxEdit2.Properties.Items.Add(GARRERIAMain.TableManager.GetMessage(GARRERIAReport.Filter_List[i]));
                int l = comboBoxEdit3.Properties.Items.Add(GARRERIAMain.TableManager.GetMessage(GARRERIAReport.Filter_List[i]));
                int m = comboBoxEdit4.Properties.Items.Add(GARRERIAMain.TableManager.GetMessage(GARRERIAReport.Filter_List[i]));
                int n = comboBoxEdit5.Properties.Items.Add(GARRERIAMain.TableManager.GetMessage(GARRERIAReport.Filter_List[i]));
            }

            // Sub_Title is read at indexes 0 to 4, so it needs at least five entries. The loop
            // does not stop at a match, so if Filter_List has duplicates, the last match sets the
            // index.
            for (int i = 0; i < GARRERIAReport.Filter_List.Length; i++)
            {
                if (GARRERIAReport.Sub_Title[0] == GARRERIAReport.Filter_List[i])
                    comboBoxEdit1.SelectedIndex = i + 1;
                if (GARRERIAReport.Sub_Title[1] == GARRERIAReport.Filter_List[i])
                    comboBoxEdit2.SelectedIndex = i + 1;
                if (GARRERIAReport.Sub_Title[2] == GARRERIAReport.Filter_List[i])
                    comboBoxEdit3.SelectedIndex = i + 1;
                if (GARRERIAReport.Sub_Title[3] == GARRERIAReport.Filter_List[i])
                    comboBoxEdit4.SelectedIndex = i + 1;
                if (GARRERIAReport.Sub_Title[4] == GARRERIAReport.Filter_List[i])
                    comboBoxEdit5.SelectedIndex = i + 1;
            }

            // With no matching sub-title, the box falls back to the first filter rather than the
            // blank. A disabled box, or one whose list holds only the blank entry, is left unselected.
            if (comboBoxEdit1.SelectedIndex < 1)
            {
                if (comboBoxEdit1.Properties.Items.Count > 1)
                    comboBoxEdit1.SelectedIndex = 1;
            }

            if (comboBoxEdit2.SelectedIndex < 1)
            {
                if (comboBoxEdit2.Enabled && comboBoxEdit2.Properties.Items.Count > 1)
                    comboBoxEdit2.SelectedIndex = 1;
            }

            if (comboBoxEdit3.SelectedIndex < 1)
            {
                if (comboBoxEdit3.Enabled && comboBoxEdit3.Properties.Items.Count > 1)
                    comboBoxEdit3.SelectedIndex = 1;
            }

            if (comboBoxEdit4.SelectedIndex < 1)
            {
                if (comboBoxEdit4.Enabled && comboBoxEdit4.Properties.Items.Count > 1)
                    comboBoxEdit4.SelectedIndex = 1;
            }

            if (comboBoxEdit5.SelectedIndex < 1)
            {
                if (comboBoxEdit5.Enabled && comboBoxEdit5.Properties.Items.Count > 1)
                    comboBoxEdit5.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// 抓取報表四個角落文字
        /// </summary>
        public void GetOthers()
        {
            // Any failure while reading the report is rethrown wrapped in GARRERIAException.
            try
            {
                // Footer texts come from GetFooter(0..4), and their names come from
                // Footer_name[0..4]. OK_Click writes them back to the same slots, so q1 and
                // q1_name always pair with slot 0, up to q5 with slot 4.
                date_lbl.EditValue = GARRERIAReport.Print_Date;
                txtName.EditValue = GARRERIAReport.Report_Name;
                q1.EditValue = GARRERIAReport.GetFooter(0);
                q2.EditValue = GARRERIAReport.GetFooter(1);
                q3.EditValue = GARRERIAReport.GetFooter(2);
                q4.EditValue = GARRERIAReport.GetFooter(3);
                q5.EditValue = GARRERIAReport.GetFooter(4);
                q1_name.EditValue = GARRERIAReport.Footer_name[0];
                q2_name.EditValue = GARRERIAReport.Footer_name[1];
                q3_name.EditValue = GARRERIAReport.Footer_name[2];
                q4_name.EditValue = GARRERIAReport.Footer_name[3];
                q5_name.EditValue = GARRERIAReport.Footer_name[4];
                textEdit2.EditValue = GARRERIAReport.Currency_Text;
                text_lbl.EditValue = GARRERIAReport.ReportPeriod.ReportPeriodName;
            }
            catch (Exception ex)
            {
                throw new Base.Systems.GARRERIAException(ex);
            }
        }

        /// <summary>
        /// Hides the drop-down button when the box loses focus, so it shows only while focused. The
        /// cast works because it is wired only to the ComboBoxEdit boxes.
        /// </summary>
        private void FrmBaseForm_LostFocus(object sender, EventArgs e)
        {
            ((DevExpress.XtraEditors.ButtonEdit)sender).Properties.Buttons[0].Visible = false;
        }

        private void FrmBaseForm_GotFocus(object sender, EventArgs e)
        {
            ((DevExpress.XtraEditors.ButtonEdit)sender).Properties.Buttons[0].Visible = true;
        }

        /// <summary>
        /// Reads each editor's Text, not its EditValue, so every field goes back to the report as a
        /// string.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            GARRERIAReport.Report_Name = txtName.Text;
            GARRERIAReport.Print_Date = date_lbl.Text;
            GARRERIAReport.ReportPeriod.ReportPeriodName = text_lbl.Text;

            // Shifts the combo index back by one to undo the blank entry. For example,
            // SelectedIndex 3 stores Filter_List[2], while 0 or -1 (nothing selected) stores an
            // empty string.
            if (comboBoxEdit1.SelectedIndex > 0)
                GARRERIAReport.Sub_Title[0] = GARRERIAReport.Filter_List[comboBoxEdit1.SelectedIndex - 1];
            else
                GARRERIAReport.Sub_Title[0] = "";

            if (comboBoxEdit2.SelectedIndex > 0)
                GARRERIAReport.Sub_Title[1] = GARRERIAReport.Filter_List[comboBoxEdit2.SelectedIndex - 1];
            else
                GARRERIAReport.Sub_Title[1] = "";

            if (comboBoxEdit3.SelectedIndex > 0)
                GARRERIAReport.Sub_Title[2] = GARRERIAReport.Filter_List[comboBoxEdit3.SelectedIndex - 1];
            else
                GARRERIAReport.Sub_Title[2] = "";

            if (comboBoxEdit4.SelectedIndex > 0)
                GARRERIAReport.Sub_Title[3] = GARRERIAReport.Filter_List[comboBoxEdit4.SelectedIndex - 1];
            else
                GARRERIAReport.Sub_Title[3] = "";

            if (comboBoxEdit5.SelectedIndex > 0)
                GARRERIAReport.Sub_Title[4] = GARRERIAReport.Filter_List[comboBoxEdit5.SelectedIndex - 1];
            else
                GARRERIAReport.Sub_Title[4] = "";

            GARRERIAReport.SetFooter(0, q1.Text);
            GARRERIAReport.SetFooter(1, q2.Text);
            GARRERIAReport.SetFooter(2, q3.Text);
            GARRERIAReport.SetFooter(3, q4.Text);
            GARRERIAReport.SetFooter(4, q5.Text);

            GARRERIAReport.Footer_name[0] = q1_name.Text;
            GARRERIAReport.Footer_name[1] = q2_name.Text;
            GARRERIAReport.Footer_name[2] = q3_name.Text;
            GARRERIAReport.Footer_name[3] = q4_name.Text;
            GARRERIAReport.Footer_name[4] = q5_name.Text;

            GARRERIAReport.Currency_Text = textEdit2.Text;

            // Setting DialogResult closes the form when it is shown modally and reports OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Nothing was written to the report before this, so cancelling leaves every report value
        /// as it was.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
