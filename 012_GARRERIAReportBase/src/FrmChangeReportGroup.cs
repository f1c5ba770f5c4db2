/*
 * Dialog that shows one report's id and name read-only and lets the user pick a report group from
 * a combo filled from tb_he_reportinfo. OK writes the chosen group code to that report's row with
 * a parameterized update, then closes. Cancel closes without writing.
 */
using System;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

namespace GARRERIA.ReportBase {
    public partial class FrmChangeReportGroup : FrmBaseForm {
        private string ReportID;
        public FrmChangeReportGroup() {
            InitializeComponent();
        }
        public FrmChangeReportGroup(GARRERIAMain ftsmain, string reportid, string reportname)
            : base(ftsmain, true) {
            this.ReportID = reportid;

            InitializeComponent();

            base.LoadLayout();

            // The text boxes are filled only after InitializeComponent has created them.
            this.ftstextcom_reportid.Textbox.Text = ReportID;
            this.ftstextcom_reportname.Textbox.Text = reportname;
 
            LayoutItems();

            InitFrmControl();
            this.ftstextcom_reportid.Enabled = false;
            this.ftstextcom_reportname.Enabled = false;
        }

        private void InitFrmControl() {
            System.Data.DataSet dsdata = new System.Data.DataSet();
            System.Data.DataTable dt = GARRERIAMain.TableManager.LoadOrganizationTable(dsdata, "tb_he_reportinfo");
            // The combo gets the data set that LoadOrganizationTable filled, along with the
            // reportgroup_code and reportgroup_name column names.
            this.ftscombocom_reportgroup.Set(GARRERIAMain, "tb_he_reportinfo", dsdata, "reportgroup_code", "reportgroup_name", Base.Controls.ComboComType.NameOnly, true);
        }

        private void ftsbutton_cancel_Click(object sender, EventArgs e) {
            base.Close();
        }

        private void ftsbutton_ok_Click(object sender, EventArgs e) {
            try {
                // When no group is selected, or the value is blank or whitespace, nothing is
                // written and the dialog stays open.
                if (this.ftscombocom_reportgroup.ComboBox.EditValue != null) {
                    if (this.ftscombocom_reportgroup.ComboBox.EditValue.ToString().Trim() != string.Empty) {
                        // adds joins the SQL pieces; both values go in as named parameters rather
                        // than into the SQL text.
                        System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(base.adds("update tb_he_reportinfo set reportgroup_code=", GARRERIAMain.DbMain.BuildParameterName("reportgroup_code"), " WHERE reportid=", GARRERIAMain.DbMain.BuildParameterName("reportid")));
                        GARRERIAMain.DbMain.AddInParameter(cmd, "reportgroup_code", System.Data.DbType.String, ftscombocom_reportgroup.ComboBox.EditValue.ToString().Trim());
                        // The report id is read from the disabled text box, which the constructor
                        // filled from ReportID.
                        GARRERIAMain.DbMain.AddInParameter(cmd, "reportid", System.Data.DbType.String, this.ftstextcom_reportid.Textbox.Text);
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmd);

                        // If the update throws, this line is skipped, so the dialog stays open and
                        // the exception goes to ExceptionManager.
                        this.Close();
                    }
                }
            } catch (GARRERIAException errmsg) {
                GARRERIAMain.ExceptionManager.ProcessException(errmsg);
            } catch (Exception ex) {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
