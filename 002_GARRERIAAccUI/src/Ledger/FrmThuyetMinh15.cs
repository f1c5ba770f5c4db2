/*
 * Builds financial statement notes in an embedded Word control: the user picks a report period,
 * opens either a template chosen by the accounting decree or a saved Word file, and then fills it
 * with report data. Every document load closes the previous Word instance, rebuilds the shared
 * FillDataToTable helper against the new document and enables the fill button. Filling then runs
 * each listed financial report for the selected period and writes its visible rows into Word
 * tables from table 2 onward. The decree code in QD selects both the report list and the template,
 * so it must be read before either is used.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;

using GARRERIA.ReportBase;

using DevExpress.XtraEditors;

namespace GARRERIA.AccUI.Ledger
{
    public class FrmThuyetMinh15 : FrmBaseForm
    {
        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupBox2;
        private WinWordControl word;
        /// <summary>
        /// Index of the Word table being written: 1 holds the header, and each listed report then
        /// takes the next index starting at 2.
        /// </summary>
        private int posTable;
        private System.ComponentModel.Container components = null;
        private OpenFileDialog openFile;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupBox1;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupBox5;
        private DevExpress.XtraEditors.ListBoxControl lstView;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupBox10;
        private System.Windows.Forms.ColumnHeader MaBc;
        private System.Windows.Forms.ColumnHeader TenPhan;
        private GARRERIA.Base.Controls.GARRERIAButton cmdOpenTemplate;
        private GARRERIA.Base.Controls.GARRERIAButton cmdOpenSavedFile;
        private GARRERIA.Base.Controls.GARRERIAButton cmdFillData;
        private GARRERIA.Base.Controls.GARRERIAButton cmdViewReport;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboKybaocao;
        /// <summary>
        /// Only a default, since the constructor overwrites it with the ACCOUNTING_DECREE system
        /// variable before anything reads it.
        /// </summary>
        string QD = "QD15";

        /// <summary>
        /// Stays null until a document loads successfully, which is what the fill button's guard
        /// checks.
        /// </summary>
        FillDataToTable FillDataToTable;

        public FrmThuyetMinh15(GARRERIAMain garreriaMain)
            : base(garreriaMain, false)
        {
            InitializeComponent();
            LoadLayout();
            // QD must be set before CreateListView, whose query depends on it.
            QD = GARRERIAMain.SystemVars.GetSystemVar("ACCOUNTING_DECREE").ToString();
            ArrayList reportPeriods = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
            cboKybaocao.Set(reportPeriods);
            cboKybaocao.ComboBox.SelectedIndex = 0;
            CreateListView();
            // Filling stays disabled until one of the open handlers loads a document.
            this.cmdFillData.Enabled = false;
        }

        /// <summary>
        /// Clean up any resources being used.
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
        /// The handler names do not match the buttons: cmdOpenTemplate runs btnXem_Click,
        /// cmdOpenSavedFile runs btnChonFile_Click, cmdFillData runs btnNhanDlieu_Click and
        /// cmdViewReport runs btnThoat_Click_1.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.groupBox1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.groupBox5 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.lstView = new DevExpress.XtraEditors.ListBoxControl();
            this.cboKybaocao = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.groupBox10 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.cmdViewReport = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdFillData = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdOpenSavedFile = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdOpenTemplate = new GARRERIA.Base.Controls.GARRERIAButton();
            this.MaBc = new System.Windows.Forms.ColumnHeader();
            this.TenPhan = new System.Windows.Forms.ColumnHeader();
            this.word = new GARRERIA.AccUI.Ledger.WinWordControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox5)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox10)).BeginInit();
            this.groupBox10.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            // 
            // groupBox2
            // 
            this.groupBox2.BorderColor = System.Drawing.Color.Empty;
            this.groupBox2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox2.Controls.Add(this.word);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(225, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(463, 494);
            this.groupBox2.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.BorderColor = System.Drawing.Color.Empty;
            this.groupBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.groupBox10);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(225, 494);
            this.groupBox1.TabIndex = 3;
            // 
            // groupBox5
            // 
            this.groupBox5.BorderColor = System.Drawing.Color.Empty;
            this.groupBox5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox5.Controls.Add(this.lstView);
            this.groupBox5.Controls.Add(this.cboKybaocao);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(225, 438);
            this.groupBox5.TabIndex = 2;
            // 
            // lstView
            // 
            this.lstView.Appearance.BackColor = System.Drawing.Color.White;
            this.lstView.Appearance.Options.UseBackColor = true;
            this.lstView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.lstView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstView.Location = new System.Drawing.Point(0, 21);
            this.lstView.Name = "lstView";
            this.lstView.Size = new System.Drawing.Size(225, 417);
            this.lstView.TabIndex = 0;
            // 
            // cboKybaocao
            // 
            this.cboKybaocao.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboKybaocao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cboKybaocao.HelpText = "";
            this.cboKybaocao.LabelLength = 0;
            this.cboKybaocao.LabelText = "";
            this.cboKybaocao.Location = new System.Drawing.Point(0, 0);
            this.cboKybaocao.Name = "cboKybaocao";
            this.cboKybaocao.Size = new System.Drawing.Size(225, 21);
            this.cboKybaocao.TabIndex = 28;
            // 
            // groupBox10
            // 
            this.groupBox10.BorderColor = System.Drawing.Color.Empty;
            this.groupBox10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox10.Controls.Add(this.cmdViewReport);
            this.groupBox10.Controls.Add(this.cmdFillData);
            this.groupBox10.Controls.Add(this.cmdOpenSavedFile);
            this.groupBox10.Controls.Add(this.cmdOpenTemplate);
            this.groupBox10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox10.Location = new System.Drawing.Point(0, 438);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(225, 56);
            this.groupBox10.TabIndex = 3;
            // 
            // cmdViewReport
            // 
            this.cmdViewReport.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdViewReport.Appearance.Options.UseFont = true;
            this.cmdViewReport.HelpText = "";
            this.cmdViewReport.Location = new System.Drawing.Point(11, 5);
            this.cmdViewReport.Name = "cmdViewReport";
            this.cmdViewReport.Size = new System.Drawing.Size(93, 22);
            this.cmdViewReport.TabIndex = 37;
            this.cmdViewReport.Text = "Xem từng phần";
            this.cmdViewReport.Click += new System.EventHandler(this.btnThoat_Click_1);
            // 
            // cmdFillData
            // 
            this.cmdFillData.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdFillData.Appearance.Options.UseFont = true;
            this.cmdFillData.HelpText = "";
            this.cmdFillData.Location = new System.Drawing.Point(120, 30);
            this.cmdFillData.Name = "cmdFillData";
            this.cmdFillData.Size = new System.Drawing.Size(93, 22);
            this.cmdFillData.TabIndex = 36;
            this.cmdFillData.Text = "Xử lý số liệu";
            this.cmdFillData.Click += new System.EventHandler(this.btnNhanDlieu_Click);
            // 
            // cmdOpenSavedFile
            // 
            this.cmdOpenSavedFile.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdOpenSavedFile.Appearance.Options.UseFont = true;
            this.cmdOpenSavedFile.HelpText = "";
            this.cmdOpenSavedFile.Location = new System.Drawing.Point(11, 30);
            this.cmdOpenSavedFile.Name = "cmdOpenSavedFile";
            this.cmdOpenSavedFile.Size = new System.Drawing.Size(93, 22);
            this.cmdOpenSavedFile.TabIndex = 35;
            this.cmdOpenSavedFile.Text = "Mở file đã lưu";
            this.cmdOpenSavedFile.Click += new System.EventHandler(this.btnChonFile_Click);
            // 
            // cmdOpenTemplate
            // 
            this.cmdOpenTemplate.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdOpenTemplate.Appearance.Options.UseFont = true;
            this.cmdOpenTemplate.HelpText = "";
            this.cmdOpenTemplate.Location = new System.Drawing.Point(120, 5);
            this.cmdOpenTemplate.Name = "cmdOpenTemplate";
            this.cmdOpenTemplate.Size = new System.Drawing.Size(93, 22);
            this.cmdOpenTemplate.TabIndex = 34;
            this.cmdOpenTemplate.Text = "Mở file mẫu";
            this.cmdOpenTemplate.Click += new System.EventHandler(this.btnXem_Click);
            // 
            // MaBc
            // 
            this.MaBc.Text = "Mã Phần";
            // 
            // TenPhan
            // 
            this.TenPhan.Text = "Tên phần";
            this.TenPhan.Width = 120;
            // 
            // word
            // 
            this.word.Dock = System.Windows.Forms.DockStyle.Fill;
            this.word.Location = new System.Drawing.Point(0, 0);
            this.word.Name = "word";
            this.word.Size = new System.Drawing.Size(463, 494);
            this.word.TabIndex = 0;
            // 
            // FrmThuyetMinh15
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.Snow;
            this.ClientSize = new System.Drawing.Size(688, 494);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmThuyetMinh15";
            this.Text = "FrmThuyetMinh15";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmThuyetminh_Closing);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox5)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox10)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void btnChonFile_Click(object sender, System.EventArgs e)
        {
            string docPath = "";
            openFile = new OpenFileDialog();
            openFile.Multiselect = false;
            openFile.Filter = "MS-Word Files (*.doc,*.dot) | *.doc;*.dot";
            // Cancelling the dialog leaves the current document, its filler and the button state
            // unchanged.
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                docPath = openFile.FileName;
            }
            else return;
            // Errors while closing the previous document are swallowed, and the finally block
            // still clears the instance document and the static wd and wordWnd handles.
            try
            {
                word.CloseControl();
            }
            catch { }
            finally
            {
                word.document = null;
                WinWordControl.wd = null;
                WinWordControl.wordWnd = 0;
            }
            try
            {
                try
                {
                    word.LoadDocument(docPath);
                    this.cmdFillData.Enabled = true;
                }
                catch (Exception ex)
                {
                    string loi = ex.Message;
                    // The original load error is replaced with a generic message that the outer
                    // catch passes to ExceptionManager, and the fill button and filler are then
                    // not updated.
                    throw new GARRERIAException("MSG_INVALID_FILE");
                }
                // The filler is rebuilt after every load, as in btnXem_Click, so it targets the
                // document that was just opened.
                FillDataToTable = new FillDataToTable(GARRERIAMain, word.document);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnXem_Click(object sender, System.EventArgs e)
        {
            try
            {
                word.CloseControl();
            }
            catch { }
            finally
            {
                word.document = null;
                WinWordControl.wd = null;
                WinWordControl.wordWnd = 0;
            }
            try
            {
                string docPath = "";
                // Only the exact value "QD48" selects the 48 template, and every other decree
                // code, including "QD15", gets the default template.
                if (QD == "QD48")
                    docPath = Functions.GetPathName() + "Reports\\templThuyetMinh48.doc";
                else
                    docPath = Functions.GetPathName() + "Reports\\templThuyetMinh.doc";
                // If the template file is missing, nothing loads and no message appears, although
                // the previous document has already been closed.
                if (Functions.FileExists(docPath))
                {
                    word.LoadDocument(docPath);
                    this.cmdFillData.Enabled = true;
                    FillDataToTable = new FillDataToTable(GARRERIAMain, word.document);
                    // Header fields are written only when a template is opened, not when a saved
                    // file is opened.
                    FillParameter();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void CreateListView()
        {
            string sql;
            // Any decree code other than "QD15" lists the reports of group '31'.
            if (QD == "QD15")
                sql = "select report_id,parent_id from sys_report where report_group_id='12' and active=1 ORDER BY REPORT_ID";
            else
                sql = "select report_id,parent_id from sys_report where report_group_id='31' and active=1 ORDER BY REPORT_ID";
            
            DataTable dttb = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "sys_report");
            // REPORT_ID order fixes the list order, which in turn decides which Word table each
            // report fills.
            foreach (DataRow drw in dttb.Rows)
            {
                // The display text is looked up in ResourceManager using report_id as the key.
                ObjectInfo ob = new ObjectInfo(drw["report_id"].ToString(), GARRERIAMain.ResourceManager.GetString(drw["report_id"].ToString()));
                lstView.Items.Add(ob);
            }
            dttb.Clear();
            dttb.Dispose();
        }

        private void FillParameter()
        {
            // Writes into Word table 1, putting the company name and then the address at the (1,2)
            // and (2,2) positions.
            word.document.GrammarChecked = false;
            posTable = 1;
            FillDataToTable.FillDataToCell(GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString(), posTable, 1, 2);
            FillDataToTable.FillDataToCell(GARRERIAMain.SystemVars.GetSystemVar("ADDRESS").ToString(), posTable, 2, 2);

            // The period is read when the template opens, so changing the combo afterwards does
            // not update Text3 to Text5 until the template is reopened, even though the fill step
            // uses the new period.
            FillDataToTable.FillDataToTextBox("Text3", ((ReportPeriod)cboKybaocao.ComboBox.SelectedItem).ReportPeriodName);
            FillDataToTable.FillDataToTextBox("Text4", ((ReportPeriod)cboKybaocao.ComboBox.SelectedItem).DayStart.ToShortDateString());
            FillDataToTable.FillDataToTextBox("Text5", ((ReportPeriod)cboKybaocao.ComboBox.SelectedItem).DayEnd.ToShortDateString());

        }

        private void LoadDataToTableInReport()
        {
            // Starts at 2 because table 1 is the header that FillParameter fills.
            posTable = 2;
            // The organization table is loaded once and reused to build the filter for every
            // report.
            DataTable dtbOrg = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            GARRERIA.AccReport.Ledger.Rpt_FinancialReport objRpt;
            // Each list item maps to one table, so three listed reports fill tables 2, 3 and 4 in
            // list order.
            foreach (ObjectInfo item in lstView.Items)
            {
                string ma_baocao = item.ID;
                objRpt = new GARRERIA.AccReport.Ledger.Rpt_FinancialReport(ma_baocao, GARRERIAMain);
                objRpt.FilterString = GARRERIA.Base.Business.Dm_Organization.GetOrganizationFilter(GARRERIAMain, dtbOrg);
                objRpt.ReportPeriod = (ReportPeriod)this.cboKybaocao.ComboBox.SelectedItem;
                ReportManager rptMan = new ReportManager(objRpt, GARRERIAMain);
                rptMan.RunReportThuyetMinh();
                // Only the table named by Template_Table_Tmp, produced by RunReportThuyetMinh, is
                // passed on to the Word table.
                DataTable dttb = objRpt.DataSet.Tables[objRpt.Template_Table_Tmp];

                FillDataToTable.FillDataToTableWithTemplate(GetDataTableToShow(dttb, ma_baocao), posTable);
                posTable++;
            }
        }

        private DataTable GetDataTableToShow(DataTable datasouce, string ma_baocao)
        {
            DataTable dtbshow = new DataTable("temp");
            dtbshow.Clear();

            // Single quotes in the report id are doubled and null becomes an empty id, and
            // field_order sets the column order written to Word.
            string str = "select field_id,field_type from sys_reportfield where report_id = '" + (ma_baocao ?? "").Replace("'", "''") + "'  and visible = 1 order by field_order";
            DataTable dttb = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(str), "sys_reportfield");

            DataColumn dtcl = null;

            foreach (DataRow drw in dttb.Rows)
            {
                // Type names are trimmed and uppercased before comparing, so " number" maps to
                // Decimal.
                if (drw["field_type"].ToString().Trim().ToUpper() == "NUMBER")
                {
                    dtcl = new DataColumn(drw["field_id"].ToString(), System.Type.GetType("System.Decimal"));
                }
                if (drw["field_type"].ToString().Trim().ToUpper() == "STRING")
                {
                    dtcl = new DataColumn(drw["field_id"].ToString(), System.Type.GetType("System.String"));
                }
                if (drw["field_type"].ToString().Trim().ToUpper() == "DATE")
                {
                    dtcl = new DataColumn(drw["field_id"].ToString(), System.Type.GetType("System.DateTime"));
                }
                dtbshow.Columns.Add(dtcl);
            }
            foreach (DataRow drw in datasouce.Rows)
            {
                // Source rows whose visible column is not 1 are left out of the Word table.
                if (Convert.ToInt32(drw["visible"]) == 1)
                {
                    DataRow drwSub = dtbshow.NewRow();
                    foreach (DataRow drws in dttb.Rows)
                    {
                        // Each copied value is looked up by field_id, so every visible field must
                        // also be a column of the report's data table.
                        drwSub[drws["field_id"].ToString()] = drw[drws["field_id"].ToString()];
                    }

                    dtbshow.Rows.Add(drwSub);
                }
            }
            return dtbshow;
        }
        private void btnNhanDlieu_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Reached if the button is clicked before any document has loaded the filler.
                if (FillDataToTable == null)
                    throw new GARRERIAException("MSG_NO_REPORT_LOAD");
                LoadDataToTableInReport();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnThoat_Click_1(object sender, System.EventArgs e)
        {
            try
            {
                // Runs only the selected report on its own through ReportManager.Run, without
                // setting the period or filter that the fill step uses, and does nothing when no
                // item is selected.
                ObjectInfo ob = lstView.SelectedItem as ObjectInfo;
                if (ob != null)
                {
                    string ma_baocao = ob.ID;
                    GARRERIA.AccReport.Ledger.Rpt_FinancialReport rpt = new GARRERIA.AccReport.Ledger.Rpt_FinancialReport(ma_baocao, GARRERIAMain);
                    new ReportManager(rpt, GARRERIAMain).Run();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The close-and-dispose sequence runs again in finally only if the control was not
        /// disposed by the try block, and failures in that second pass are ignored.
        /// </summary>
        private void FrmThuyetminh_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                word.document = null;
                word.CloseControl();
                word.Dispose();
            }
            catch (Exception ex)
            {
                // Failures here are reported but the close is never cancelled, because e.Cancel is
                // not set.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                if (!word.IsDisposed)
                {
                    try
                    {
                        word.document = null;
                        word.CloseControl();
                        word.Dispose();
                    }
                    catch { }
                }
            }
        }
    }
}
