/*
 * A print dialog for Hr_Time_Work_V3 records, built on FrmTranPrint, that renders a timekeeping
 * report for a date range and a set of employee ids and record keys. The constructor stores these
 * parameters. It then builds two in-memory Employee_Id/Name tables, registers their field
 * metadata, binds each table to a grid and sets up the grid columns. The group box holding the
 * grids and the numeric inputs ends up hidden. PreviewTransaction reads these stored parameters
 * when the user previews a selected report template.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using System.Data;
using DevExpress.XtraGrid.Columns;
namespace GARRERIA.HRMUI.TimeKeeping 
{
   public class FrmHr_Time_Work_V3_Print : FrmTranPrint
    {
        /// <summary>
        /// Backs gridEmployee; keyed on Employee_Id, so adding a second row with the same id
        /// throws.
        /// </summary>
        DataTable pendingRecordsTable;
        /// <summary>
        /// Backs gridPosition with the same two columns but no primary key, so duplicate ids are
        /// accepted.
        /// </summary>
        DataTable sentRecordsTable;
        /// <summary>
        /// Filled by SetFieldInfo and searched by GetFieldInfo; empty or null until SetFieldInfo
        /// runs.
        /// </summary>
        List<Base.Systems.FieldInfo> tbLstField;
        public Hr_Time_Work_V3 mHr_Time_Work_V3;
        public DateTime mDay_Start;
        public DateTime mDay_End;
        private bool isCheckedForSend;
        private System.ComponentModel.IContainer components = null;
        private GARRERIAGroupBox grpPosition;
        private GARRERIAGroupBox grpEmployee;
        private GARRERIANumericCom numValue1;
        private GARRERIANumericCom numValue2;
        private GARRERIANumericCom numValue3;
        private GARRERIANumericCom numValue4;
        private GARRERIADataGrid gridEmployee;
        private GARRERIADataGrid gridPosition;
       
        /// <summary>
        /// Only builds the controls: no tables, field info or grid binding are set up on this path.
        /// </summary>
        public FrmHr_Time_Work_V3_Print()
        {
            InitializeComponent();
        }
        public string mType = "";
        public string mList_Employee_Id = "";
        public string mList_Pr_Key = "";
        /// <summary>
        /// The base title is translated text that takes typeData, so the window caption follows the
        /// report type.
        /// </summary>
        public FrmHr_Time_Work_V3_Print(GARRERIAMain ftsmain, Hr_Time_Work_V3 hr_Time_Work_V3, DateTime Day_Start, DateTime Day_End,
            string typeData, string list_employee_id, string list_pr_key, string email):
            base(ftsmain, null, ftsmain.Language.TextTranslate(1401588,typeData), true)
        {
            mHr_Time_Work_V3 = hr_Time_Work_V3;
            mDay_Start = Day_Start;
            mDay_End = Day_End;
            mType = typeData;
            mList_Employee_Id = list_employee_id;
            mList_Pr_Key = list_pr_key;

            InitializeComponent();
            // Order matters: BindTableData needs both tables and looks fields up through
            // GetFieldInfo, which throws until SetFieldInfo has filled tbLstField.
            // ConfigDataGridView indexes grid columns by name, and those columns exist only after
            // binding.
            CreateTableInfo();
            SetFieldInfo();
            BindTableData();
            ConfigDataGridView();

            LoadLayout();

            // Hides the grids and numeric inputs, leaving the report list and command buttons.
            groupBox.Visible = false;
        }
        private void ConfigDataGridView()
        {
            // Visible indexes start at 1 in table column order, so Employee_Id gets 1 and Name
            // gets 2 in each grid.
            int idx = 1;
            foreach (GridColumn col in gridEmployee.ViewGrid.Columns)
            {
                col.VisibleIndex = idx;
                idx++;
            }
            idx = 1;
            foreach (GridColumn col in gridPosition.ViewGrid.Columns)
            {
                col.VisibleIndex = idx;
                idx++;
            }

            gridEmployee.ViewGrid.OptionsBehavior.Editable = true;
            gridEmployee.ViewGrid.OptionsView.ShowAutoFilterRow = false;
            gridEmployee.ViewGrid.OptionsView.ShowGroupPanel = false;
            gridEmployee.ViewGrid.OptionsView.ShowIndicator = false;
            gridEmployee.ViewGrid.OptionsView.ShowFooter = false;

            gridEmployee.ViewGrid.Columns[CmFieldName.Employee_Id].Width = 100;
            gridEmployee.ViewGrid.Columns[CmFieldName.Name].Width = 250;
            gridEmployee.ViewGrid.OptionsSelection.MultiSelect = false;

            gridPosition.ViewGrid.OptionsBehavior.Editable = true;
            gridPosition.ViewGrid.OptionsView.ShowAutoFilterRow = false;
            gridPosition.ViewGrid.OptionsView.ShowGroupPanel = false;
            gridPosition.ViewGrid.OptionsView.ShowIndicator = false;
            gridPosition.ViewGrid.OptionsView.ShowFooter = false;


            gridPosition.ViewGrid.Columns[CmFieldName.Employee_Id].Width = 100;
            gridPosition.ViewGrid.Columns[CmFieldName.Name].Width = 250;
            gridPosition.ViewGrid.OptionsSelection.MultiSelect = false;

            // For the Vietnamese UI the Employee_Id caption is set to the field name itself and
            // Name gets a Vietnamese caption.
            if (GARRERIAMain.Language == Language.VN)
            {
                gridEmployee.ViewGrid.Columns[CmFieldName.Employee_Id].Caption = CmFieldName.Employee_Id;
                gridEmployee.ViewGrid.Columns[CmFieldName.Name].Caption = "Tên nhân viên";

                gridPosition.ViewGrid.Columns[CmFieldName.Employee_Id].Caption = CmFieldName.Employee_Id;
                gridPosition.ViewGrid.Columns[CmFieldName.Name].Caption = "Tên nhân viên";

            }
        }
        private void SetFieldInfo()
        {
            tbLstField = new List<Base.Systems.FieldInfo>();
            tbLstField.Add(GARRERIAMain.FieldManager.GetFieldInfo("Hr_Time_Work_V3", CmFieldName.Employee_Id, DbType.String, false));
            tbLstField.Add(GARRERIAMain.FieldManager.GetFieldInfo("Hr_Time_Work_V3", CmFieldName.Name, DbType.String, false));
        }
        private void CreateTableInfo()
        {
            pendingRecordsTable = new DataTable("tbEmployee");
            DataColumn colEmployee_Id;
            colEmployee_Id = pendingRecordsTable.Columns.Add(CmFieldName.Employee_Id, Type.GetType("System.String"));
            DataColumn colName;
            colName = pendingRecordsTable.Columns.Add(CmFieldName.Name, Type.GetType("System.String"));
            pendingRecordsTable.PrimaryKey = new DataColumn[] { pendingRecordsTable.Columns[CmFieldName.Employee_Id] };

            sentRecordsTable = new DataTable("tbPosition");
            DataColumn colPositionEmployee_Id;
            colPositionEmployee_Id = sentRecordsTable.Columns.Add(CmFieldName.Employee_Id, Type.GetType("System.String"));
            DataColumn colPositionName;
            colPositionName = sentRecordsTable.Columns.Add(CmFieldName.Name, Type.GetType("System.String"));
        }

        /// <summary>
        /// Case-sensitive linear search by field name; throws GARRERIAException "FIELD_NOT_FOUND"
        /// with the name when no entry matches.
        /// </summary>
        Base.Systems.FieldInfo GetFieldInfo(string _FieldName)
        {
            for (int i = 0; i < tbLstField.Count; i++)
            {
                if (string.Compare(tbLstField[i].FieldName, _FieldName, false) == 0)
                    return tbLstField[i];
            }
            throw new GARRERIAException("FIELD_NOT_FOUND", new object[] { _FieldName });
        }

        /// <summary>
        /// Builds the report from the selected template file and the stored type, id lists and date
        /// range, then shows it with the copy count from txtNoCopy.
        /// </summary>
        public override void PreviewTransaction()
        {
            var pItem = listReport.SelectedItem as TransactionOutputObject;
            // Nothing selected in listReport means nothing to preview.
            if (pItem == null) return;
            string fileRepo = GetFile(pItem.Pr_Key);
            // The UTC write time is taken before the dialog opens so that any save to the template
            // during preview can be detected afterwards.
            DateTime dtStart = File.GetLastWriteTimeUtc(fileRepo);
            DevExpress.XtraReports.UI.XtraReport pXrpt = null;
            pXrpt = new Rpt_Hr_Time_Work_V3(GARRERIAMain, fileRepo, 1,mType,mList_Employee_Id,mList_Pr_Key,mDay_Start,mDay_End);
            
            FrmTranPrintOutput frmTptOut = new FrmTranPrintOutput(GARRERIAMain, pXrpt, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
            DialogResult eResult = frmTptOut.ShowDialog();

            // The template is stored back under the same Pr_Key only when its write time changed;
            // the local copy is deleted afterwards in both cases.
            if (DateTime.Compare(dtStart, File.GetLastWriteTimeUtc(fileRepo)) != 0)
            {
                base.StoreReportFile(pItem.Pr_Key, fileRepo);
            }
            Functions.FileDelete(fileRepo);
        }
       
        private void BindTableData()
        {
            gridEmployee.CreateGrid(pendingRecordsTable);
            // Both grids read the same LikeSearchForID system variable; the cast requires it to be
            // stored as a bool.
            gridEmployee.LikeSearchForIDColumn = (bool)GARRERIAMain.SystemVars.GetSystemVar(CmAppVariable.LikeSearchForID);
            gridEmployee.SetIDTextColumn(GetFieldInfo(CmFieldName.Employee_Id));
            // The employee Name column uses the advanced-search text column, while the position
            // grid below uses the plain one.
            gridEmployee.SetTextColumnAdvanceSearch(GetFieldInfo(CmFieldName.Name), false, true);
            gridEmployee.BindDataTable();

            gridPosition.CreateGrid(sentRecordsTable);
            gridPosition.LikeSearchForIDColumn = (bool)GARRERIAMain.SystemVars.GetSystemVar(CmAppVariable.LikeSearchForID);
            gridPosition.SetIDTextColumn(GetFieldInfo(CmFieldName.Employee_Id));
            gridPosition.SetTextColumn(GetFieldInfo(CmFieldName.Name), false, true);
            gridPosition.BindDataTable();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout puts listReport at 200x400 on the left and groupBox at x=200, 400 wide, with
        /// the command bar across the bottom (600x50). The four numeric inputs sit in two rows,
        /// each limited to 0–100. The employee grid box starts at y=70 and the position box at
        /// y=235.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpPosition = new GARRERIAGroupBox();
            this.grpEmployee = new GARRERIAGroupBox();
            this.numValue1 = new GARRERIANumericCom();
            this.numValue2 = new GARRERIANumericCom();
            this.numValue3 = new GARRERIANumericCom();
            this.numValue4 = new GARRERIANumericCom();
            this.gridEmployee = new GARRERIADataGrid();
            this.gridPosition = new GARRERIADataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpPosition)).BeginInit();
            this.grpPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpEmployee)).BeginInit();
            this.grpEmployee.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPosition)).BeginInit();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.Size = new System.Drawing.Size(200, 400);
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            this.groupCommand.Location = new System.Drawing.Point(0, 400);
            this.groupCommand.Size = new System.Drawing.Size(600, 50);
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = true;
            this.cmdPrint.Appearance.Options.UseFont = true;
            this.cmdPrint.Appearance.Options.UseForeColor = true;
            this.cmdPrint.Appearance.Options.UseTextOptions = true;
            this.cmdPrint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = true;
            this.cmdPreview.Appearance.Options.UseFont = true;
            this.cmdPreview.Appearance.Options.UseForeColor = true;
            this.cmdPreview.Appearance.Options.UseTextOptions = true;
            this.cmdPreview.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = true;
            this.cmdCopy.Appearance.Options.UseFont = true;
            this.cmdCopy.Appearance.Options.UseForeColor = true;
            this.cmdCopy.Appearance.Options.UseTextOptions = true;
            this.cmdCopy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = true;
            this.cmdDelete.Appearance.Options.UseFont = true;
            this.cmdDelete.Appearance.Options.UseForeColor = true;
            this.cmdDelete.Appearance.Options.UseTextOptions = true;
            this.cmdDelete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = true;
            this.cmdImport.Appearance.Options.UseFont = true;
            this.cmdImport.Appearance.Options.UseForeColor = true;
            this.cmdImport.Appearance.Options.UseTextOptions = true;
            this.cmdImport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = true;
            this.cmdExport.Appearance.Options.UseFont = true;
            this.cmdExport.Appearance.Options.UseForeColor = true;
            this.cmdExport.Appearance.Options.UseTextOptions = true;
            this.cmdExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Controls.Add(this.numValue1);
            this.groupBox.Controls.Add(this.numValue2);
            this.groupBox.Controls.Add(this.numValue3);
            this.groupBox.Controls.Add(this.numValue4);
            this.groupBox.Controls.Add(this.grpPosition);
            this.groupBox.Controls.Add(this.grpEmployee);
            this.groupBox.Location = new System.Drawing.Point(200, 0);
            this.groupBox.LookAndFeel.SkinName = "Office 2013";
            this.groupBox.Size = new System.Drawing.Size(400, 400);
            // 
            // grpPosition
            // 
            this.grpPosition.Controls.Add(this.gridPosition);
            this.grpPosition.Location = new System.Drawing.Point(5, 235);
            this.grpPosition.Name = "grpPosition";
            this.grpPosition.Size = new System.Drawing.Size(390, 160);
            this.grpPosition.TabIndex = 5;
            this.grpPosition.Text = "Positions";
            // 
            // grpEmployee
            // 
            this.grpEmployee.Controls.Add(this.gridEmployee);
            this.grpEmployee.Location = new System.Drawing.Point(5, 70);
            this.grpEmployee.Name = "grpEmployee";
            this.grpEmployee.Size = new System.Drawing.Size(390, 160);
            this.grpEmployee.TabIndex = 4;
            this.grpEmployee.Text = "Employees";
            // 
            // numValue1
            // 
            this.numValue1.HelpText = "";
            this.numValue1.IsChanged = false;
            this.numValue1.LabelText = "Value 1";
            this.numValue1.Location = new System.Drawing.Point(5, 5);
            this.numValue1.Max = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numValue1.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numValue1.Name = "numValue1";
            this.numValue1.Size = new System.Drawing.Size(190, 25);
            this.numValue1.TabIndex = 0;
            this.numValue1.Text = "Value 1";
            // 
            // numValue2
            // 
            this.numValue2.HelpText = "";
            this.numValue2.IsChanged = false;
            this.numValue2.LabelText = "Value 2";
            this.numValue2.Location = new System.Drawing.Point(200, 5);
            this.numValue2.Max = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numValue2.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numValue2.Name = "numValue2";
            this.numValue2.Size = new System.Drawing.Size(190, 25);
            this.numValue2.TabIndex = 1;
            this.numValue2.Text = "Value 2";
            // 
            // numValue3
            // 
            this.numValue3.HelpText = "";
            this.numValue3.IsChanged = false;
            this.numValue3.LabelText = "Value 3";
            this.numValue3.Location = new System.Drawing.Point(5, 35);
            this.numValue3.Max = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numValue3.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numValue3.Name = "numValue3";
            this.numValue3.Size = new System.Drawing.Size(190, 25);
            this.numValue3.TabIndex = 2;
            this.numValue3.Text = "Value 3";
            // 
            // numValue4
            // 
            this.numValue4.HelpText = "";
            this.numValue4.IsChanged = false;
            this.numValue4.LabelText = "Value 4";
            this.numValue4.Location = new System.Drawing.Point(200, 35);
            this.numValue4.Max = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numValue4.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numValue4.Name = "numValue4";
            this.numValue4.Size = new System.Drawing.Size(190, 25);
            this.numValue4.TabIndex = 3;
            this.numValue4.Text = "Value 4";
            // 
            // gridEmployee
            // 
            this.gridEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEmployee.Location = new System.Drawing.Point(2, 21);
            this.gridEmployee.Name = "gridEmployee";
            this.gridEmployee.Size = new System.Drawing.Size(386, 137);
            this.gridEmployee.TabIndex = 0;
            // 
            // gridPosition
            // 
            this.gridPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPosition.Location = new System.Drawing.Point(2, 21);
            this.gridPosition.Name = "gridPosition";
            this.gridPosition.Size = new System.Drawing.Size(386, 137);
            this.gridPosition.TabIndex = 0;
            // 
            // FrmHr_Time_Work_V3_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Name = "FrmHr_Time_Work_V3_Print";
            this.Text = "FrmHr_Time_Work_V3_Print";
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpPosition)).EndInit();
            this.grpPosition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpEmployee)).EndInit();
            this.grpEmployee.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPosition)).EndInit();
            this.ResumeLayout(false);
        }
    }  
}
