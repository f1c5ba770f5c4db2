/*
 * Shows the Excel templates stored for one owner in a grid. It lets the user either fill a stored
 * template with a supplied DataTable or build a fresh workbook from a template's saved column
 * config. The first constructor stores the owner ID and the input table, sets up the grid, then
 * calls LoadData. The second constructor passes a data set, table name and condition to the base
 * and leaves ID and the input table unset. Filling a template first writes its stored workbook
 * bytes to a temp .xls file, and every such path is deleted when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using Newtonsoft.Json;

namespace GARRERIA.Base.Business
{
    public class FrmSys_Excel_Template_List : FrmDataList
    {

        #region Init component & Variables
        /// <summary>
        /// Typed reference to the same object as DataObject, used by both button handlers to find
        /// the focused template's row.
        /// </summary>
        private Sys_Excel_Template _sys_Excel_Template;
        /// <summary>
        /// Rows written into a template on export; its columns also seed the column list handed to
        /// the edit form.
        /// </summary>
        private DataTable tmpWork;
        private bool IsReport = false;
        IContainer components;
        /// <summary>
        /// Owner key applied to the template object before each reload.
        /// </summary>
        string ID = string.Empty; 
        /// <summary>
        /// Temp workbook paths created by btnModify_Click; OnClosing tries to delete each one.
        /// </summary>
        List<string> listFile = new List<string>();
        public FrmSys_Excel_Template_List(Systems.GARRERIAMain ftsmain, string ID, DataTable inputData, bool isReport = false) : base(ftsmain, GARRERIAConst.Sys_Excel_Template_TableName)
        {
            InitializeComponent();
            this.ID = ID;
            this.tmpWork = inputData;
            this.IsReport = isReport;
            // The grid is created and bound before LoadData runs.
            BindGrid();            
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            LoadData();            
        }

        public FrmSys_Excel_Template_List(Systems.GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty) : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();           
        }
        #endregion

        #region DataListEvent
        public override void LoadData()
        {
            // The template object is created only when none exists yet; otherwise it is filtered
            // by the owner ID and reloaded.
            if (DataObject == null)
            {
                DataObject = new Sys_Excel_Template(GARRERIAMain, true);
                _sys_Excel_Template = (Sys_Excel_Template)DataObject;
            }
            else
            {
                _sys_Excel_Template.ID_Owner = ID;
                _sys_Excel_Template.LoadData();
            }
        }

        public override void BindGrid()
        {
            // Columns appear in the order they are registered below.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("ID"), false, true);

            grid.SetTextColumn(DataObject.GetFieldInfo("Template_Name"));
            grid.SetTextColumn(DataObject.GetFieldInfo("File_Name"));

            grid.SetTextColumn(DataObject.GetFieldInfo("Note"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("Is_Active"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("Convert_Column_Name"));

            grid.SetTextColumn(DataObject.GetFieldInfo("Created_By"), false, true);

            grid.SetTextColumn(DataObject.GetFieldInfo("ID_Owner"), false, true);

            grid.SetDateColumn(DataObject.GetFieldInfo("Modified_Time"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Created_Time"), "", "");

            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The edit form gets the list's Condition and owner ID, and then the column configs
            // derived from the input table.
            frmDataEditDetail = new FrmSys_Excel_Template_EditDetail(GARRERIAMain, this, isnew, false, id, Condition, ID);
            ((FrmSys_Excel_Template_EditDetail)frmDataEditDetail).List_Columns = GetColumnName();
        }
        /// <summary>
        /// Builds one config per input column, using the column name as both name and caption, the
        /// CLR type's short name as Data_Type (an int column gives "Int32"), an empty Format and
        /// Index 0. When tmpWork is null, as after the second constructor, the list is empty.
        /// </summary>
        List<ExcelTemplateConfig> GetColumnName()
        {
            List<ExcelTemplateConfig> list = new List<ExcelTemplateConfig>();
            if (tmpWork != null)
            {
                foreach (DataColumn col in tmpWork.Columns)
                {
                    ExcelTemplateConfig et = new ExcelTemplateConfig();
                    et.Column_Name = col.ColumnName;
                    et.Data_Type = col.DataType.Name.ToString();
                    et.Column_Caption = col.ColumnName;
                    et.Format = "";
                    et.Index = 0;
                    list.Add(et);
                }
            }
            return list;
        }
        #endregion
        #region Internal Events

        private void btnModify_Click(object sender, EventArgs e)
        {
            string configstr = string.Empty;
            try
            {
                // The focused row's ID drives the lookup; if the cell value is null, ToString
                // throws and the catch below reports it.
                string id = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetRowCellValue(((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).FocusedRowHandle, "ID").ToString();
                // Builds a filter of the ID column constant, "=" and the raw ID, e.g. ID 42 gives
                // the constant followed by "=42". No match shows a not-found message.
                DataRow[] arr = _sys_Excel_Template.DataTable.Select(GARRERIAConst.Sys_Excel_Template_Col_ID + "=" + id + "");

                if (arr.Length == 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Mess_Not_Found",
                        GARRERIAConst.MessError_GARRERIAResourceName));
                    return;
                }
                // The cast throws if Template_Web holds no byte array, and the catch reports that
                // error.
                byte[] arrWBook = (Byte[])arr[0]["Template_Web"];
                string configColumn = arr[0]["Config_Column"].ToString();
                string file = System.IO.Path.GetTempPath();

                // A GUID name keeps repeated exports in the same session from overwriting each
                // other's temp copies.
                string filenameTemple = string.Concat(Guid.NewGuid().ToString(), ".xls");
                 configstr = System.IO.Path.Combine(file, filenameTemple);
                // The path is recorded before the file is written, so it is queued for deletion
                // even if a later step fails.
                listFile.Add(configstr);
                using (System.IO.FileStream fsSource = new System.IO.FileStream(configstr,
                    FileMode.Create, FileAccess.Write))
                {
                    fsSource.Write(arrWBook, 0, arrWBook.Length);
                }
                using (SaveFileDialog fileDialog = new SaveFileDialog())
                {
                    // Suggests the row's File_Name plus ".xls" as the save name.
                    fileDialog.FileName = string.Concat(((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).
                        GetRowCellValue(((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).FocusedRowHandle, "File_Name").ToString(),".xls");
                    fileDialog.Filter = @"Excel File (.xls)|*.xls|Excel File New (.xlsx)|*.xlsx";
                    if (fileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // With Convert_Column_Name off, the template is filled directly from the
                        // input table. With it on, Config_Column is parsed as JSON into
                        // ExcelTemplateConfig entries that drive the export.
                        if (Convert.ToBoolean(((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetRowCellValue(((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).FocusedRowHandle, "Convert_Column_Name")) == false)
                        {
                            ExportReportToExcelTemplate.ExportDataTableToExcelTemplate(tmpWork, configstr, fileDialog.FileName, 15);
                        }
                        else
                        {
                            ExportReportToExcelTemplate.ExportDataTableToExcelTemplate(tmpWork, JsonConvert.DeserializeObject<List<ExcelTemplateConfig>>(configColumn), configstr, fileDialog.FileName);
                        }
                        // The user is offered to open the file only after a successful export.
                        DialogResult result = GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Mess_Open_ExcelFile",
                        GARRERIAConst.MessError_GARRERIAResourceName));
                        if (result == DialogResult.Yes)
                        {
                            Process.Start(fileDialog.FileName);
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {

                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            // The base handler runs first; each temp file is then deleted, and any delete error is
            // swallowed so one locked file does not stop the rest.
            base.OnClosing(e);
            foreach (var item in listFile)
            {
                try
                {
                    File.Delete(item);
                }
                catch (Exception)
                {
                }
            }
        }
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog fileDialog = new SaveFileDialog())
                {
                    // Same focused-row lookup as btnModify_Click, but a missing row shows the
                    // template error message instead.
                    string id = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetRowCellValue(((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).FocusedRowHandle, "ID").ToString();
                    DataRow[] arr = _sys_Excel_Template.DataTable.Select(GARRERIAConst.Sys_Excel_Template_Col_ID + "=" + id + "");

                    if (arr.Length == 0)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Mess_Error_Template",
                            GARRERIAConst.MessError_GARRERIAResourceName));
                        return;
                    }
                    string configstr = arr[0]["Config_Column"].ToString();
                    // A new workbook is built only from the saved column config, so an empty
                    // config stops here.
                    if (string.IsNullOrEmpty(configstr))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Mess_Error_Template",
                            GARRERIAConst.MessError_GARRERIAResourceName));
                        return;
                    }
                    fileDialog.Filter = @"Excel File (.xls)|*.xls|Excel File New (.xlsx)|*.xlsx";
                    // File_Name is used with nothing appended, unlike the ".xls" suffix added when
                    // filling a template.
                    fileDialog.FileName = string.Concat(((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).
                        GetRowCellValue(((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).FocusedRowHandle, "File_Name").ToString(),"");
                    // The style question comes before the save dialog, so the answer is recorded
                    // even if the user then cancels saving.
                    DialogResult result = GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Mess_XML_File_Cor_No",
                        GARRERIAConst.MessError_GARRERIAResourceName));
                    bool haveStyle = false;
                    if (result == DialogResult.Yes)
                    {
                        haveStyle = true;
                    }
                    else
                    {
                        haveStyle = false;
                    }
                    if (fileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // The JSON column config and the style choice are the only inputs; the
                        // input table is not used here.
                        ExportReportToExcelTemplate.CreateNewExcelTableTemplate(JsonConvert.DeserializeObject<List<ExcelTemplateConfig>>(configstr), fileDialog.FileName, haveStyle);
                        DialogResult result2 = GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Mess_Open_ExcelFile",
                        GARRERIAConst.MessError_GARRERIAResourceName));
                        if (result2 == DialogResult.Yes)
                        {
                            Process.Start(fileDialog.FileName);
                        }
                    }
                }

            }
            catch (Exception ex)
            {

                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing; the base class always runs its
            // own cleanup afterwards.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSys_Excel_Template_List));
            this.btnModify = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnNew = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1000, 30);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 30);
            this.palMain.Size = new System.Drawing.Size(1000, 370);
            this.split.Size = new System.Drawing.Size(1004, 5);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.btnNew);
            this.palBottom.Controls.Add(this.btnModify);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 405);
            this.palBottom.Size = new System.Drawing.Size(1000, 45);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1004, 0);
            this.palRight.Size = new System.Drawing.Size(0, 405);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(997, 0);
            this.splitRight.Size = new System.Drawing.Size(7, 405);
            // 
            // btnModify
            // 
            this.btnModify.Appearance.Options.UseTextOptions = true;
            this.btnModify.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnModify.HelpText = "";
            this.btnModify.Image = ((System.Drawing.Image)(resources.GetObject("btnModify.Image")));
            this.btnModify.Location = new System.Drawing.Point(3, 3);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(130, 35);
            this.btnModify.TabIndex = 59;
            this.btnModify.Text = "Mẫu excel cũ";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnNew
            // 
            this.btnNew.Appearance.Options.UseTextOptions = true;
            this.btnNew.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnNew.HelpText = "";
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(139, 3);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(130, 35);
            this.btnNew.TabIndex = 59;
            this.btnNew.Text = "Mẫu excel mới";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // FrmSys_Excel_Template_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 450);
            this.Name = "FrmSys_Excel_Template_List";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSys_Excel_Template_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Both buttons sit on palBottom and are wired to their click handlers in
        /// InitializeComponent.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton btnModify;
        private GARRERIA.Base.Controls.GARRERIAButton btnNew;

    }
}
