/*
 * Shows a report's temporary result table in a filterable grid with Excel export. The constructor
 * keeps the report definition, then Init_Data turns its field rows, plus the group fields and
 * group tables, into a FieldInfo list. Init_Report builds one typed grid column per field and
 * looks each one up in that list, and the LayoutGrid override sets column order, width, captions
 * and summaries. Init_Report resolves every column through GetFieldInfo, which throws on a miss,
 * so Init_Data must run first and both must filter fields the same way. The export button opens an
 * options dialog and writes the grid to XLSX.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Controls;

namespace GARRERIA.ReportBase
{
    public class FrmShowReportData : FrmBaseFormGrid
    {
        /// <summary>
        /// Field metadata built by Init_Data and searched by GetFieldInfo. The same field can be
        /// added twice, once as a plain field and again as a group field. Only the first match is
        /// ever returned.
        /// </summary>
        private List<FieldInfo> arField;
        /// <summary>
        /// Report definition passed to the constructor. It holds the field rows (sys_reportfield),
        /// the dataset with the temporary table, the group field and group table arrays, and the
        /// name and print style.
        /// </summary>
        private GARRERIAReport osys_report;
        private IContainer components = null;
        private GARRERIAButton btnExport;

        /// <summary>
        /// Order matters: the report must be stored before InitializeComponent and the Init_
        /// methods, because they all read osys_report. Init_Data must precede Init_Report, which
        /// resolves columns through arField.
        /// </summary>
        public FrmShowReportData(GARRERIAMain ftsmain, GARRERIAReport report)
            : base(ftsmain, true)
        {
            osys_report = report;
            InitializeComponent();
            
            Init_Parameter();
            Init_Data();
            Init_Report();

            ConfigGrid();
            LoadLayout();
        }        

        /// <summary>
        /// Init_Parameter
        /// </summary>
        private void Init_Parameter()
        {         
        }

        /// <summary>
        /// 初始化資料
        /// </summary>
        private void Init_Data()
        {
            // Rebuilt from scratch, so fields are only those added below.
            arField = new List<FieldInfo>();

            //非formula 
            foreach (DataRow drow in osys_report.sys_reportfield.DataTable.Rows)
            {
                // Only fields with formula_flag NONE and a positive Width become typed fields. The
                // type comes from max_return_cols, upper-cased first so "vc100" also matches. Any
                // other type code adds nothing, and such a field then gets no grid column in
                // Init_Report either.
                if (GARRERIAConvert.ToInt32(drow["formula_flag"]) == (int)ReportFormula.NONE)
                {
                    string col = drow["max_return_cols"].ToString().ToUpper();

                    if (GARRERIAConvert.ToInt32(drow["Width"]) > 0)
                    {
                        if (col == "VC100")
                        {
                            arField.Add(GARRERIAMain.FieldManager.GetFieldInfo(osys_report.Template_Table_Tmp, drow["Field_Name"].ToString(),
                                DbType.String, true));
                        }
                        else if (col == "N20D10")
                        {
                            arField.Add(GARRERIAMain.FieldManager.GetFieldInfo(osys_report.Template_Table_Tmp, drow["Field_Name"].ToString(),
                                DbType.Decimal, false));
                        }
                        else if (col == "D8")
                        {
                            arField.Add(GARRERIAMain.FieldManager.GetFieldInfo(osys_report.Template_Table_Tmp, drow["Field_Name"].ToString(),
                                DbType.Date, false));
                        }
                    }
                }
            }


            // Rows.Find below needs a primary key on Field_Name. Setting it fails if two rows
            // share a Field_Name, so field names must be unique.
            osys_report.sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { osys_report.sys_reportfield.DataTable.Columns["Field_Name"] };

            //Group的資料
            for (int ii = 0; ii < 20; ii = ii + 10)
            {
                if (osys_report.Group_Field[ii] != String.Empty)
                {
                    // A group field is looked up by name, whatever its Width or formula flag. This
                    // lets a hidden or zero-width field still get a FieldInfo and a column.
                    DataRow row = osys_report.sys_reportfield.DataTable.Rows.Find(osys_report.Group_Field[ii]);
                    string col = row["max_return_cols"].ToString().ToUpper();
                    if (col == "VC100")
                    {
                        arField.Add(GARRERIAMain.FieldManager.GetFieldInfo(osys_report.Template_Table_Tmp, row["Field_Name"].ToString(),
                            DbType.String, true));
                    }
                    else if (col == "N20D10")
                    {
                        arField.Add(GARRERIAMain.FieldManager.GetFieldInfo(osys_report.Template_Table_Tmp, row["Field_Name"].ToString(),
                            DbType.Decimal, false));
                    }
                    else if (col == "D8")
                    {
                        arField.Add(GARRERIAMain.FieldManager.GetFieldInfo(osys_report.Template_Table_Tmp, row["Field_Name"].ToString(),
                            DbType.Date, false));
                    }
                }


                if (osys_report.Group_Table[ii] != String.Empty)
                {
                    // Group table rows are stored under a synthetic field name built from the
                    // slot: ii = 0 looks for "Group_Table1", ii = 10 for "Group_Table11". If no
                    // such row exists, it is skipped.
                    DataRow row = osys_report.sys_reportfield.DataTable.Rows.Find("Group_Table" + Convert.ToString(ii + 1));
                    if (row != null)
                    {
                        string col = row["max_return_cols"].ToString().ToUpper();
                        if (col == "VC100")
                        {
                            arField.Add(GARRERIAMain.FieldManager.GetFieldInfo(osys_report.Template_Table_Tmp, row["Field_Name"].ToString(),
                                DbType.String, true));
                        }
                        else if (col == "N20D10")
                        {
                            arField.Add(GARRERIAMain.FieldManager.GetFieldInfo(osys_report.Template_Table_Tmp, row["Field_Name"].ToString(),
                                DbType.Decimal, false));
                        }
                        else if (col == "D8")
                        {
                            arField.Add(GARRERIAMain.FieldManager.GetFieldInfo(osys_report.Template_Table_Tmp, row["Field_Name"].ToString(),
                                DbType.Date, false));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 初始化report
        /// </summary>
        private void Init_Report()
        {
            // These are read once for all columns. li_wc and li_eng are used below as "greater
            // than zero" flags, and li_dec as the decimal places of number columns.
            int li_length = GARRERIAConvert.ToInt32(GARRERIAMain.SystemVars["Field_Print_Width"]);
            // li_wc and li_eng are passed to every text column and li_dec to every number column
            // below.
            int li_wc = GARRERIAConvert.ToInt32(GARRERIAMain.SystemVars["Field_Print_WC"]);
            int li_eng = GARRERIAConvert.ToInt32(GARRERIAMain.SystemVars["Field_Print_Eng"]);
            int li_num = GARRERIAConvert.ToInt32(GARRERIAMain.SystemVars["Field_Print_Num"]);
            int li_dat = GARRERIAConvert.ToInt32(GARRERIAMain.SystemVars["Field_Print_Dat"]);
            int li_tim = GARRERIAConvert.ToInt32(GARRERIAMain.SystemVars["Field_Print_Tim"]);
            int li_dec = GARRERIAConvert.ToInt32(GARRERIAMain.SystemVars["Field_Print_Dec"]);

            //創建grid
            grid.CreateGrid(osys_report.DataSet, osys_report.DataSet.Tables[osys_report.Template_Table_Tmp], osys_report.Template_Table_Tmp);

            // Repeats Init_Data's filter exactly, so every GetFieldInfo call here finds a field.
            // If one of the two loops changes, the other must change with it, or GetFieldInfo
            // throws.
            foreach (DataRow row in osys_report.sys_reportfield.DataTable.Rows)
            {
                if (GARRERIAConvert.ToInt32(row["formula_flag"]) == (int)ReportFormula.NONE)
                {
                    if (GARRERIAConvert.ToInt32(row["Width"]) > 0)
                    {
                        string col = row["max_return_cols"].ToString().ToUpper();
                        if (col == "VC100")
                        {
                            grid.SetTextColumn(GetFieldInfo(row["Field_Name"].ToString()), li_wc > 0, li_eng > 0);
                        }
                        else if (col == "N20D10")
                        {
                            grid.SetNumberColumn(GetFieldInfo(row["Field_Name"].ToString()), li_dec);
                        }
                        else if (col == "D8")
                        {
                            // Date columns get empty strings for the last two arguments.
                            grid.SetDateColumn(GetFieldInfo(row["Field_Name"].ToString()), "", "");
                        }
                    }
                }
            }

            // Set again so this method's Rows.Find calls do not depend on Init_Data having run
            // first.
            osys_report.sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { osys_report.sys_reportfield.DataTable.Columns["Field_Name"] };            

            for (int ii = 0; ii < 20; ii = ii + 10)
            {
                if (osys_report.Group_Field[ii] != String.Empty)
                {
                    DataRow row = osys_report.sys_reportfield.DataTable.Rows.Find(osys_report.Group_Field[ii]);

                    string col = row["max_return_cols"].ToString().ToUpper();
                    if (col == "VC100")
                    {
                        grid.SetTextColumn(GetFieldInfo(row["Field_Name"].ToString()), li_wc > 0, li_eng > 0);
                    }
                    else if (col == "N20D10")
                    {
                        grid.SetNumberColumn(GetFieldInfo(row["Field_Name"].ToString()), li_dec);
                    }
                    else if (col == "D8")
                    {
                        grid.SetDateColumn(GetFieldInfo(row["Field_Name"].ToString()), "", "");
                    }
                }


                if (osys_report.Group_Table[ii] != String.Empty)
                {
                    // Same synthetic names as in Init_Data: "Group_Table1" and "Group_Table11".
                    DataRow row = osys_report.sys_reportfield.DataTable.Rows.Find("Group_Table" + Convert.ToString(ii + 1));
                    if (row != null)
                    {
                        string col = row["max_return_cols"].ToString().ToUpper();
                        if (col == "VC100")
                        {
                            grid.SetTextColumn(GetFieldInfo(row["Field_Name"].ToString()), li_wc > 0, li_eng > 0);
                        }
                        else if (col == "N20D10")
                        {
                            grid.SetNumberColumn(GetFieldInfo(row["Field_Name"].ToString()), li_dec);
                        }
                        else if (col == "D8")
                        {
                            grid.SetDateColumn(GetFieldInfo(row["Field_Name"].ToString()), "", "");
                        }
                    }
                }
            }


            //布局
            grid.BindData();
            // Summaries are recalculated once the data is bound. Custom summary items are added
            // later in LayoutGrid.
            grid.ViewGrid.UpdateSummary();
            // Grid key presses are routed to FrmShowReportData_ProcessGridKey.
            grid.ProcessGridKey += new KeyEventHandler(FrmShowReportData_ProcessGridKey);
        }

        /// <summary>
        /// GetFieldInfo
        /// </summary>
        public FieldInfo GetFieldInfo(string fieldname)
        {
            // Linear, case-insensitive search, so "amount" matches a field stored as "AMOUNT". On
            // a miss it throws GARRERIAException with ErrFieldNotFound rather than returning null.
            for (int ii = 0; ii < arField.Count; ii++)
            {
                if (string.Compare(arField[ii].FieldName, fieldname, true) == 0)
                {
                    return arField[ii];
                }
            }

            throw new GARRERIAException("Field {0} not found", new object[] { fieldname }, (int)ErrorDefine.ErrFieldNotFound, fieldname);
        }

        /// <summary>
        /// 處理按鍵
        /// </summary>
        private void FrmShowReportData_ProcessGridKey(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter is not forwarded. Every other key goes to the form's dialog-key handling,
                // for example Tab or Escape. The early return on a handled key leaves nothing else
                // to skip.
                if (e.KeyData.ToString() != "Return")
                {
                    if (this.ProcessDialogKey(e.KeyData) == true)
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are passed to the shared exception manager rather than escaping the key
                // event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// FocusGrid
        /// </summary>
        public void FocusGrid()
        {
            grid.Focus();
        }

        /// <summary>
        /// LoadLayout
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The report name is assigned after the base call, so it is the form title when this
            // method returns.
            base.LoadLayout(ftsmain);
            this.Text = osys_report.Report_Name;
        }

        /// <summary>
        /// 重寫基類代碼 - 設置Grid樣式
        /// </summary>
        protected override void LayoutGrid()
        {
            List<string> group = new List<string>();
            osys_report.sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { osys_report.sys_reportfield.DataTable.Columns["Field_Name"] };
            // Visible fields in ORDER_NO order. The width rows for group columns are taken by
            // position from this list.
            DataView dvwGroup = new DataView(osys_report.sys_reportfield.DataTable, "Is_visible=1", "ORDER_NO", DataViewRowState.CurrentRows);

            DataRow g1 = null;
            DataRow g2 = null;
            // The second and third visible rows supply the widths of group fields and group
            // tables. For example, with 3 visible rows g1 is row index 1 and g2 stays null. With 4
            // rows, both are set. While g1 or g2 is null, the matching group columns are left
            // unconfigured.
            if (dvwGroup.Count > 2) g1 = dvwGroup[1].Row;
            if (dvwGroup.Count > 3) g2 = dvwGroup[2].Row;

            // Group columns get VisibleIndex values from 100 upward: 100, 101 and so on, up to
            // four columns in all. The other visible columns are then offset past them.
            int li_order = 100;

            for (int ii2 = 0; ii2 < 20; ii2 = ii2 + 10)
            {
                if (osys_report.Group_Field[ii2] != String.Empty && g1 != null)
                {
                    GridColumn column;
                    column = grid.ViewGrid.Columns[osys_report.Group_Field[ii2]];

                    column.Visible = true;
                    column.VisibleIndex = li_order++;
                    column.Width = GARRERIAConvert.ToInt32(g1["Width"]);
                    column.OptionsFilter.AllowFilter = true;
                    column.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(osys_report.Report_ID, column.FieldName);
                    // Names of configured group columns are remembered, so the loop below does not
                    // configure them again.
                    group.Add(column.FieldName);
                }


                if (osys_report.Group_Table[ii2] != String.Empty && g2 != null)
                {
                    GridColumn column;
                    column = grid.ViewGrid.Columns["Group_Table" + Convert.ToString(ii2 + 1)];

                    column.Visible = true;
                    column.VisibleIndex = li_order++;
                    column.Width = GARRERIAConvert.ToInt32(g2["Width"]);
                    column.OptionsFilter.AllowFilter = true;
                    // The caption is the localized message that TableManager returns for the group
                    // table name, not the synthetic column name.
                    column.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(osys_report.Report_ID, GARRERIAMain.TableManager.GetMessage(osys_report.Group_Table[ii2]));
                    group.Add(column.FieldName);                    
                }
            }

            dvwGroup = new DataView(osys_report.sys_reportfield.DataTable, "Is_visible=1", "ORDER_NO", DataViewRowState.CurrentRows);

            foreach (DataRowView drow in dvwGroup)
            {
                if (!group.Contains(drow["FIELD_NAME"].ToString()))
                {
                    GridColumn column;
                    column = grid.ViewGrid.Columns[drow["FIELD_NAME"].ToString()];
                    column.Visible = false;
                    // With two group columns placed, li_order is 102. A field with ORDER_NO 5 then
                    // gets VisibleIndex 107, so it orders after the group columns.
                    column.VisibleIndex = GARRERIAConvert.ToInt32(drow["ORDER_NO"]) + li_order;
                    column.Width = GARRERIAConvert.ToInt32(drow["WIDTH"]);
                    column.OptionsFilter.AllowFilter = true;
                    string columnCaption = GARRERIAMain.ResourceManager.GetLocalizedText(osys_report.Report_ID, drow["FIELD_TITLE"].ToString());

                    // When a localized title exists, RightPad combines the localized field name,
                    // with 12 as its width, and the title. Otherwise the caption is only the
                    // localized field name.
                    if (!String.IsNullOrEmpty(columnCaption))
                    {
                        column.Caption = StringTool.RightPad(GARRERIAMain.ResourceManager.GetLocalizedText(osys_report.Report_ID, drow["Field_Name"].ToString()), 12, columnCaption, ' ');
                    }
                    else
                    {
                        column.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(osys_report.Report_ID, drow["Field_Name"].ToString());
                    }

                    // Fields flagged TOTAL get a custom summary item in the footer.
                    if (GARRERIAConvert.ToInt32(drow["Formula_Flag"]) == (int)ReportFormula.TOTAL)
                    {
                        grid.SetSummary(column, SummaryItemType.Custom);
                    }
                }
            }
            

            //Font
            if (GARRERIAMain.Language.Equals(Language.JP))
            {
                grid.SetFont("細明體");
            }

            if (GARRERIAMain.Language.Equals(Language.LAOS))
            {
                grid.SetFont("Phetsarath OT");
            }
            
            //直列式
            if(osys_report.Print_Style.Equals(ReportPrintStyle.SERIES)) 
            {
                if (g1 != null) grid.ViewGrid.Columns[g1["Field_Name"].ToString()].Visible = false;
                if (g2 != null) grid.ViewGrid.Columns[g2["Field_Name"].ToString()].Visible = false;
            }
            
            grid.ShowFilterRow();
        }

        /// <summary>
        /// ToExcel
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Export only runs when the options dialog returns OK. The dialog's display-text flag
            // and export type are passed on to the grid export.
            FrmTypeExportToXLS frmType = new FrmTypeExportToXLS(GARRERIAMain);
            if (frmType.ShowDialog() == DialogResult.OK)
            {
                grid.ExportToXLSX(frmType.Is_cellasDisplayText, frmType.ExportType);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes designer components before the base form's own cleanup.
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
        /// Designer layout: btnExport is placed in groupBox, anchored left and right, and wired to
        /// btnExport_Click. The base form's panels are resized around it.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnExport = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(266, 54);
            this.palMain.Size = new System.Drawing.Size(219, 1020);
            // 
            // palFill
            // 
            this.palFill.Location = new System.Drawing.Point(1002, 0);
            this.palFill.Size = new System.Drawing.Size(7, 1074);
            // 
            // groupBottom
            // 
            this.groupBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBottom.Location = new System.Drawing.Point(0, 1074);
            this.groupBottom.Size = new System.Drawing.Size(1284, 66);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Controls.Add(this.btnExport);
            this.groupBox.Size = new System.Drawing.Size(266, 1020);
            // 
            // palLeft
            // 
            this.palLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palLeft.Location = new System.Drawing.Point(1009, 54);
            this.palLeft.Size = new System.Drawing.Size(275, 1020);
            //
            // btnExport
            //
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.HelpText = "";
            this.btnExport.Location = new System.Drawing.Point(12, 12);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(236, 28);
            this.btnExport.TabIndex = 20;
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // FrmShowReportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 1140);
            this.Name = "FrmShowReportData";
            this.Text = "FrmShowReportData";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
