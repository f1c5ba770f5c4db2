/*
 * Edit list form for the total configuration rows of one report, plus a button that opens a detail
 * editor for those totals. The constructor stores the report ID, builds the designer controls,
 * sets up the grid and layout, and then calls LoadData. BindGrid maps the data object's fields
 * onto grid columns. The button handler derives column names from the loaded rows, counts the
 * existing detail rows per column, and opens FrmSys_Report_Total_Config_Detail_EditList with a
 * column count.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.ReportBase
{
    public class FrmSys_Report_Total_Config_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Report whose total settings are edited; it is used by LoadData and, trimmed, by the
        /// detail editor.
        /// </summary>
        private string _reportID;
        /// <summary>
        /// Typed reference to the same object as DataObject, so LoadData can set ReportID without a
        /// cast.
        /// </summary>
        private Sys_Report_Total_Config _objDetail;
        private System.ComponentModel.IContainer components = null;
        private GARRERIAButton btnTotal;

        public FrmSys_Report_Total_Config_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string reportID)
            : base(ftsmain)
        {
            // The report ID is stored before the base grid setup and LoadData run, because
            // LoadData reads it.
            _reportID = reportID; InitializeComponent();
            base.ConfigGrid(); base.LoadLayout();
            LoadData();
        }

        public override void LoadData()
        {
            // With no data object yet, this branch only creates it and keeps the typed reference.
            // ReportID is applied and rows are loaded only on a call where DataObject is already
            // set.
            if (DataObject == null)
            {
                this.DataObject = new Sys_Report_Total_Config(this.GARRERIAMain); _objDetail = (Sys_Report_Total_Config)DataObject;
            }
            else
            {
                _objDetail.ReportID = _reportID; _objDetail.LoadData();
            }
        }

        public override void BindGrid()
        {
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("ReportName"), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("ReportName_US"), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("ReportName_VN"), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("ReportName_LA"), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("ReportName_JP"), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("ReportName_KR"), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("ReportName_CN"), false, false);
            // The list shown comes from the Tableconstant071 table. It displays Value_VN when the
            // language is VN and Value_US for any other language.
            this.grid.SetComboCheckList(DataObject.GetFieldInfo("Total_Column"), DataObject.DataSet.Tables["Tableconstant071"], "FieldValue", (GARRERIA.Base.Systems.Language.VN != this.GARRERIAMain.Language ? "Value_US" : "Value_VN"),  Base.Controls.ComboComType.NameOnly, false);
            this.grid.SetComboCheckList(DataObject.GetFieldInfo("Total_Type"), DataObject.DataSet.Tables["TableTotalType"], "Code", "Name", Base.Controls.ComboComType.NameOnly, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Value"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Expression"), false, false);

            grid.SetNumberColumn(DataObject.GetFieldInfo("Sort_Order"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("XAlign"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("YAlign"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("Per"));
            grid.SetTextColumn(DataObject.GetFieldInfo("System_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Col_Merge"), false, false);

            this.grid.BindData();
        }

        private void btnTotal_Click(object sender, EventArgs e)
        {
            // Without a report ID there is nothing to build details for.
            if (_reportID.Equals(string.Empty))
                return;

            // Each distinct ReportName_VN value in the loaded rows becomes one column name for the
            // detail editor.
            string[] arrColumn = DataObject.DataTable.Rows.OfType<DataRow>().Select(o => o["ReportName_VN"].ToString()).Distinct().ToArray();
            if (arrColumn == null || arrColumn.Length == 0)
                return;

            Sys_Report_Total_Config_Detail objReportTotalConfigDetail = new Sys_Report_Total_Config_Detail(GARRERIAMain, false, _reportID.Trim(), arrColumn);
            objReportTotalConfigDetail.LoadData();
            // Integer division gives the existing detail rows per column. For example, 12 detail
            // rows over 3 columns gives 4, and 13 rows would also give 4.
            int intRowCount = objReportTotalConfigDetail.DataTable.Rows.Count / arrColumn.Length;
            DialogResult dt = GARRERIAMessageBox.ShowYesNoMessage(string.Format(this.GARRERIAMain.ResourceManager.GetString("Garreria.SystemControl.MsgReportTotalConfig_EditList"), intRowCount));
            // Yes lets the user pick the column count in FrmConfigColumnCount, prefilled with the
            // rows-per-column value. The editor opens only if that dialog returns OK.
            if (dt == DialogResult.Yes)
            {
                FrmConfigColumnCount frmRC = new FrmConfigColumnCount(GARRERIAMain, intRowCount);
                DialogResult result1 = frmRC.ShowDialog();
                if (frmRC.DialogResult == DialogResult.OK)
                {
                    FrmSys_Report_Total_Config_Detail_EditList edit = new FrmSys_Report_Total_Config_Detail_EditList(GARRERIAMain, _reportID.Trim(), arrColumn, frmRC.NumberOfColumn);
                    DialogResult dtr = edit.ShowDialog();
                }
            }
            else if (dt == DialogResult.No)
            {
                FrmSys_Report_Total_Config_Detail_EditList edit = new FrmSys_Report_Total_Config_Detail_EditList(GARRERIAMain, _reportID.Trim(), arrColumn, 1);
                DialogResult dtr = edit.ShowDialog();
            }
        }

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
        /// Places the Gen detail button in the top group and wires its Click event to
        /// btnTotal_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GARRERIA.ReportBase.FrmSys_Report_Total_Config_EditList));
            this.btnTotal = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 68);
            this.groupGrid.Size = new System.Drawing.Size(942, 171);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 239);
            this.groupBox.Size = new System.Drawing.Size(942, 138);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(942, 5);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnTotal);
            this.groupTop.Size = new System.Drawing.Size(942, 66);
            // 
            // btnTotal
            // 
            this.btnTotal.Appearance.Options.UseTextOptions = true;
            this.btnTotal.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnTotal.HelpText = "";
            this.btnTotal.Image = ((System.Drawing.Image)(resources.GetObject("btnTotal.Image")));
            this.btnTotal.Location = new System.Drawing.Point(7, 5);
            this.btnTotal.Name = "btnTotal";
            this.btnTotal.Size = new System.Drawing.Size(120, 50);
            this.btnTotal.TabIndex = 23;
            this.btnTotal.Text = "Gen detail";
            this.btnTotal.Click += new System.EventHandler(this.btnTotal_Click);
            // 
            // FrmSys_Report_Total_Config_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(942, 407);
            this.Name = "FrmSys_Report_Total_Config_EditList";
            this.Text = "FrmSys_Report_Total_Config_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }



    }
}
