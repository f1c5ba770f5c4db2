/*
 * Shows report figures in an editable grid for a chosen organization, report and reporting period.
 * The constructor builds the controls, sets up the grid, restores the layout and fills the
 * selectors. The load button copies the selected values into the report data object, loads the
 * rows, and then re-lays the grid so that only the report's visible fields appear, in their
 * configured order. Adding a record is allowed only while the selectors still match the parameters
 * of the last load. Lookup and leave events on the two ID pickers are passed to the controls
 * themselves, and any exception goes to the shared exception manager.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.AccBusiness.Ledger;


namespace GARRERIA.AccUI.Ledger
{
    public class FrmReportData : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to DataObject, assigned in LoadData. It holds the organization, report
        /// and period of the last load, which NewRecord compares with the current selectors.
        /// </summary>
        private Report_Data mReportData;
        private IContainer components = null;
        private GARRERIANameIDCom txtOrganizationID;
        private GARRERIASingleComboCom cboDataPeriod;
        private GARRERIAButton cmdLoadReport;
        private GARRERIANameIDCom txtReportID;

        public FrmReportData()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// SetControls reads DataObject.DataSet, so DataObject must already be set when it runs
        /// here.
        /// </summary>
        public FrmReportData(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            this.InitializeComponent();
            this.ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
            this.SetControls();
        }

        /// <summary>
        /// Reads the DECIMAL_AMOUNT system variable once and unboxes it as an int, then uses it as
        /// the precision for all thirty numeric columns C1 to C30. The identifier, order and
        /// description columns stay as text.
        /// </summary>
        public override void BindGrid()
        {
            object decimalamount = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ID_FIELD"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("LIST_ORDER"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DESCRIPTION"), false);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C1"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C2"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C3"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C4"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C5"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C6"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C7"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C8"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C9"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C10"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C11"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C12"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C13"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C14"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C15"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C16"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C17"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C18"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C19"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C20"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C21"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C22"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C23"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C24"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C25"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C26"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C27"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C28"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C29"), (int)decimalamount);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("C30"), (int)decimalamount);
            grid.BindData();
        }

        public override void LoadData()
        {            
            // Only creates the data object and keeps mReportData pointing at it. The rows are
            // fetched later, when the load button calls DataObject.LoadData.
            this.DataObject = new Report_Data(this.GARRERIAMain);
            mReportData = (Report_Data)this.DataObject;
        }

        /// <summary>
        /// Form types for dictionary list and detail screens are resolved by table name through
        /// GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// If CheckChanged returns Cancel, the load is abandoned, so pending edits are settled
        /// before the data is replaced. Nothing happens unless both an organization ID and a report
        /// ID are filled in.
        /// </summary>
        private void cmdLoadReport_Click(object sender, EventArgs e)
        {
            if (this.CheckChanged() == ChangedStatus.Cancel) return;
            if (txtOrganizationID.txtID.EditValue.ToString() != "" && txtReportID.txtID.EditValue.ToString() != "")
            {
                // The period bounds come from the ReportPeriod object held as the combo's edit
                // value.
                mReportData.DayStart = ((ReportPeriod)cboDataPeriod.ComboBox.EditValue).DayStart;
                mReportData.DayEnd = ((ReportPeriod)cboDataPeriod.ComboBox.EditValue).DayEnd;
                mReportData.OrganizationID = txtOrganizationID.txtID.EditValue.ToString();
                mReportData.ReportID = txtReportID.txtID.EditValue.ToString();
                this.DataObject.LoadData();
                // Re-run after every load so that the columns match the report that was just
                // chosen.
                LayoutGrid();
            }
        }

        /// <summary>
        /// Guards against adding rows under parameters the grid is not showing. For example, if
        /// organization A was loaded and the user then picks B without pressing load, the IDs
        /// differ and the call is silently ignored.
        /// </summary>
        public override void NewRecord()
        {
            if (mReportData.OrganizationID != "" &&
                mReportData.ReportID != "" &&
                mReportData.OrganizationID == txtOrganizationID.txtID.EditValue.ToString() &&
                mReportData.ReportID == txtReportID.txtID.EditValue.ToString() &&
                ((ReportPeriod)cboDataPeriod.ComboBox.EditValue).DayStart == mReportData.DayStart &&
                ((ReportPeriod)cboDataPeriod.ComboBox.EditValue).DayEnd == mReportData.DayEnd)
                base.NewRecord();
        }

        public override void SetControls()
        {
            // The period list comes from ReportPeriod.LoadReportPeriod. Selecting index 0 lets the
            // period casts in the click handler and NewRecord read a ReportPeriod, as long as the
            // list has items.
            System.Collections.ArrayList periods = ReportPeriod.LoadReportPeriod(this.GARRERIAMain, false);

            this.cboDataPeriod.Set(periods);
            this.cboDataPeriod.ComboBox.SelectedIndex = 0;

            // The organization picker is bound to DM_ORGANIZATION with a grid-style list, and the
            // report picker to SYS_REPORT.
            this.txtOrganizationID.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_ORGANIZATION", ListType.GRID, false);
            this.txtReportID.Set(this.GARRERIAMain, this.DataObject.DataSet, "SYS_REPORT", false);
        }

        /// <summary>
        /// After the base layout, every column is hidden by setting VisibleIndex to -1. Only the
        /// fields listed for the selected report are then shown again.
        /// </summary>
        protected override void LayoutGrid()
        {
           base.LayoutGrid();
            if (this.txtReportID.txtID.EditValue.ToString() != "")
            {
                Sys_ReportField reportFields = new Sys_ReportField(this.GARRERIAMain, this.txtReportID.txtID.EditValue.ToString());
                foreach (GridColumn objcolumn in this.grid.ViewGrid.Columns)
                {
                    objcolumn.VisibleIndex = -1;
                }

                // Keeps only rows with VISIBLE=1, sorted by FIELD_ORDER. Because of this filter,
                // the Visible assignment below always sets true.
                DataView datafields = new DataView(reportFields.DataTable, "VISIBLE=1", "FIELD_ORDER", DataViewRowState.CurrentRows);
                int fieldindex = 0;
                GridColumn objcolumn1;
                foreach (DataRowView rowField in datafields)
                {
                    // Each field is matched to a grid column by its FIELD_ID. A field with no
                    // matching column is skipped, but fieldindex still advances. For example, if
                    // field A has no column, the next field B gets VisibleIndex 1.
                    objcolumn1 = this.grid.ViewGrid.Columns[rowField["FIELD_ID"].ToString()];
                    if (objcolumn1 != null)
                    {
                        objcolumn1.Visible = (short)rowField["VISIBLE"] == 1 ? true : false;
                        objcolumn1.VisibleIndex = fieldindex;
                        // The caption is localized using the report ID and the column's field
                        // name.
                        objcolumn1.Caption = this.GARRERIAMain.ResourceManager.GetLocalizedText(this.txtReportID.txtID.EditValue.ToString(), objcolumn1.FieldName);
                        objcolumn1.Width = (int)rowField["FIELD_WIDTH"];
                    }
                    fieldindex++;
                }
            }
        }

        /// <summary>
        /// Shared by the Lookup events of both ID pickers. Both catch branches send the exception
        /// to the exception manager, so a failed lookup does not escape the event.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Shared by the Leave events of both ID pickers. ProcessMa runs when focus leaves the
        /// control, and its exceptions are handled the same way as in Control_Lookup.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Disposes the components container only when disposing is true and it exists, then lets
        /// the base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the two ID pickers, the period combo and the load button, and places all four in
        /// groupTop. Both pickers share the same lookup and leave handlers. Layout is suspended
        /// while sizes are set and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtOrganizationID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cboDataPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.txtReportID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cmdLoadReport = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupGrid.BeginInit();
            this.groupGrid.SuspendLayout();
            this.groupBox.BeginInit();
            this.groupTop.BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 84);
            this.groupGrid.Size = new System.Drawing.Size(871, 349);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(871, 70);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 349);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.cboDataPeriod);
            this.groupTop.Controls.Add(this.txtReportID);
            this.groupTop.Controls.Add(this.txtOrganizationID);
            this.groupTop.Controls.Add(this.cmdLoadReport);
            this.groupTop.Size = new System.Drawing.Size(871, 58);
            // 
            // txtOrganizationID
            // 
            this.txtOrganizationID.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganizationID.HelpText = "";
            this.txtOrganizationID.IsChanged = false;
            this.txtOrganizationID.LabelLength = 60;
            this.txtOrganizationID.LabelText = "Đơn vị";
            this.txtOrganizationID.Location = new System.Drawing.Point(271, 6);
            this.txtOrganizationID.Name = "txtOrganizationID";
            this.txtOrganizationID.Size = new System.Drawing.Size(498, 21);
            this.txtOrganizationID.TabIndex = 2;
            this.txtOrganizationID.Text = "Đơn vị";
            this.txtOrganizationID.TextIDLength = 98;
            this.txtOrganizationID.TextNameLength = 340;
            this.txtOrganizationID.Lookup+=new LookupEventHandler(Control_Lookup);
            this.txtOrganizationID.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cboDataPeriod
            // 
            this.cboDataPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboDataPeriod.HelpText = "";
            this.cboDataPeriod.LabelText = "Kỳ báo cáo:";
            this.cboDataPeriod.Location = new System.Drawing.Point(12, 6);
            this.cboDataPeriod.Name = "cboDataPeriod";
            this.cboDataPeriod.Size = new System.Drawing.Size(250, 21);
            this.cboDataPeriod.TabIndex = 3;
            this.cboDataPeriod.Text = "Kỳ báo cáo:";
            // 
            // txtReportID
            // 
            this.txtReportID.BackColor = System.Drawing.Color.Transparent;
            this.txtReportID.HelpText = "";
            this.txtReportID.IsChanged = false;
            this.txtReportID.LabelLength = 60;
            this.txtReportID.LabelText = "Báo cáo:";
            this.txtReportID.Location = new System.Drawing.Point(272, 31);
            this.txtReportID.Name = "txtReportID";
            this.txtReportID.Size = new System.Drawing.Size(498, 21);
            this.txtReportID.TabIndex = 4;
            this.txtReportID.Text = "Báo cáo:";
            this.txtReportID.TextIDLength = 98;
            this.txtReportID.TextNameLength = 340;
            this.txtReportID.Lookup+=new LookupEventHandler(Control_Lookup);
            this.txtReportID.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cmdLoadReport
            // 
            this.cmdLoadReport.HelpText = "";
            this.cmdLoadReport.Location = new System.Drawing.Point(784, 29);
            this.cmdLoadReport.Name = "cmdLoadReport";
            this.cmdLoadReport.Size = new System.Drawing.Size(75, 23);
            this.cmdLoadReport.TabIndex = 28;
            this.cmdLoadReport.Text = "Mở báo cáo";
            this.cmdLoadReport.Click += new System.EventHandler(this.cmdLoadReport_Click);
            // 
            // FrmReportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 503);
            this.Name = "FrmReportData";
            this.Text = "FrmReportData";
            this.groupGrid.EndInit();
            this.groupGrid.ResumeLayout(false);
            this.groupBox.EndInit();
            this.groupTop.EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
