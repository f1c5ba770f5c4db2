/*
 * A form for editing the detail rows of a template that maps the header columns of an Excel sheet
 * to mapping columns. Each full constructor stores the template type and table name, then runs
 * LoadData, BindGrid, SetControls, ConfigGrid and LoadLayout in that order, since binding needs
 * the data object that LoadData creates. The file button opens a dialog whose FileOk handler reads
 * the chosen workbook: it fills the sheet combo and loads the first sheet's header names into the
 * Dm_Template_Details_Excel table. Changing the sheet reloads that table from the same file, so
 * the dialog kept in a field is shared state between the two handlers. UpdateRecord checks both
 * data objects' rules and then adds a header row from the code and description boxes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.Common
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.Base.Forms;
    using GARRERIA.ShareBusiness.Common;
    using DevExpress.XtraGrid.Views.Grid;

    public partial class FrmDm_Template_EditList : FrmDataEditList
    {

        #region Variables

        /// <summary>
        /// Table name handed to both data objects in LoadData.
        /// </summary>
        private string temName;
        /// <summary>
        /// Sheet data whose column headers seed the Excel column list; null when the three-argument
        /// constructor is used, which makes LoadData stop early.
        /// </summary>
        private DataTable excel_Column;
        /// <summary>
        /// Created on each file-button click and read again when the sheet selection changes.
        /// </summary>
        private OpenFileDialog fileDialog;
        private Dm_Template dm_Template;
        public string TemplateType;
        #endregion

        #region constructor
        public FrmDm_Template_EditList()
        {
            InitializeComponent();
        }
        public FrmDm_Template_EditList(GARRERIAMain ftsmain, string templateType, string tableName )
            : base(ftsmain, GARRERIAConstant.FTSON == GARRERIAConstant.OFF)
        {
            // These two fields must be set before LoadData runs, because it passes them to both
            // data object constructors.
            temName = tableName;
            TemplateType = templateType;
            InitializeComponent();

            LoadData();
            BindGrid();
            SetControls();
            this.ShowTextFooter = (GARRERIAConstant.FTSON == GARRERIAConstant.ON);
            ConfigGrid();
            LoadLayout();
        }
      
        public FrmDm_Template_EditList(GARRERIAMain ftsmain, string templateType, string tableName, DataTable excel_Column)
            : base(ftsmain, GARRERIAConstant.FTSON == GARRERIAConstant.ON)
        {
            InitializeComponent();
            // Stored before LoadData, which reads this field to fill the column list and the
            // mapping rows.
            this.excel_Column = excel_Column;
            this.temName = tableName;
            TemplateType = templateType;
            LoadData();
            BindGrid();
            SetControls();
            this.ShowTextFooter = (GARRERIAConstant.FTSOFF == GARRERIAConstant.ON);
            ConfigGrid();
            LoadLayout();
        }
        #endregion
        #region function
        public void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldNames.Management_Type), (GARRERIAConstant.FTSON == GARRERIAConstant.ON), (GARRERIAConstant.FTSON == GARRERIAConstant.ON));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FieldNames.Source_Column), DataObject.DataSet.Tables[TableNames.Dm_Template_Details_Excel], "Column_Name", "Column_Name", ComboComType.NameOnly, (GARRERIAConstant.FTSON == GARRERIAConstant.ON));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FieldNames.Mapping_Column), DataObject.DataSet.Tables[TableNames.Dm_Template_Mapping], "Column_Mapping", "Column_Mapping", ComboComType.NameOnly, (GARRERIAConstant.FTSON == GARRERIAConstant.ON));
            grid.SetCheckColumn(DataObject.GetFieldInfo(FieldNames.Is_Obligatory));
            grid.BindData();
            
        }
        public override void LoadData()
        {
            dm_Template = new Dm_Template(base.GARRERIAMain, TemplateType, temName);
            this.DataObject = new Dm_Template_Details(GARRERIAMain, TemplateType, temName);
            // Without sheet columns, the Excel and mapping tables stay as the data object loaded
            // them and no rows are added.
            if (excel_Column == null) { return; }
            DataObject.DataSet.Tables[TableNames.Dm_Template_Details_Excel].Clear();

            foreach (var item in excel_Column.Columns)
            {
                DataColumn dr = item as DataColumn;
                // A column's text is its name here; blank headers are skipped, so a sheet with
                // headers "Code", " ", "Name" yields two rows.
                if (dr.ToString().Trim() != "")
                {
                    DataRow newdr = DataObject.DataSet.Tables[TableNames.Dm_Template_Details_Excel].NewRow();

                    newdr[FieldNames.Column_Name] = dr.ToString().Trim();
                    DataObject.DataSet.Tables[TableNames.Dm_Template_Details_Excel].Rows.Add(newdr);
                }

            }

            // Each mapping entry that is neither blank nor "Condition" gets one new detail row
            // with Mapping_Column filled in; for example, entries "Code", "", "Condition" and
            // "Name" add two rows.
            foreach (DataRow sr2 in DataObject.DataSet.Tables[TableNames.Dm_Template_Mapping].Rows)
            {
                if (sr2["Column_Mapping"].ToString().Trim() != "" && sr2["Column_Mapping"].ToString().Trim() != "Condition")
                {
                    DataRow dr = DataObject.AddNew();
                    dr[FieldNames.Mapping_Column] = sr2["Column_Mapping"].ToString();
                    dr.EndEdit();
                }

            }
        }
        private void btn_Browse_Click(object sender, CancelEventArgs e)
        {
            try
            {
                // Runs as the dialog's FileOk handler; e is never cancelled, so the dialog closes
                // even when the file is missing.
                if (!System.IO.File.Exists(this.fileDialog.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("P0050"));
                }
                else
                {
                    DataTable excel_Name = ImportBase.GetExcelSheetNames2007(this.fileDialog.FileName);
                    excel_Name.TableName = "Excel_Name";
                    cboSheetNames.Set(base.GARRERIAMain, excel_Name, "Column_Key", "Column_Key", ComboComType.NameOnly, (GARRERIAConstant.FTSON == GARRERIAConstant.ON));
                    // The first sheet is selected before its data is read, so the column list
                    // always starts from sheet index 0.
                    cboSheetNames.ComboBox.ItemIndex = 0;
                    DataTable excel_Column = ImportBase.GetSheetData2007(this.fileDialog.FileName, cboSheetNames.ComboBox.ItemIndex);
                    // Unlike LoadData, this refill keeps blank header names.
                    DataObject.DataSet.Tables[TableNames.Dm_Template_Details_Excel].Rows.Clear();
                    foreach (var item in excel_Column.Columns)
                    {
                        DataColumn dr = item as DataColumn;

                        DataRow newdr = DataObject.DataSet.Tables[TableNames.Dm_Template_Details_Excel].NewRow();
                        newdr[FieldNames.Column_Name] = dr.ToString().Trim();
                        newdr.EndEdit();

                        DataObject.DataSet.Tables[TableNames.Dm_Template_Details_Excel].Rows.Add(newdr);
                    }


                    // Import rows are added only once a template code has been entered.
                    if (txtTemCode.Textbox.EditValue != null)
                    {
                        (DataObject as Dm_Template_Details).AddNewImport(this.txtTemCode.Textbox.EditValue.ToString());
                    }
                    this.txtFilePath.Textbox.Text = this.fileDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading the workbook goes to the shared exception manager,
                // whereas the sheet-change handler shows the message directly.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override void SetTextFooter()
        {
            String mycolumn = grid.CurrentColumnName.ToUpper();
            String value = grid.CurrentCellValue.ToString();
            // The footer is always set to empty text, whatever cell is current.
            grid.SetTextFooter(string.Empty);
        }

        private void btn_File_Click(object sender, EventArgs e)
        {
            // A fresh dialog is built on each click, and its FileOk event is wired to
            // btn_Browse_Click, so all workbook loading happens when the user confirms a file.
            fileDialog = new OpenFileDialog();
            fileDialog.FileName = string.Empty;
            // The filter lists only *.xlsx files.
            fileDialog.Filter = "Excel Files(.xls)|*.xlsx";
            fileDialog.FileOk += new CancelEventHandler(this.btn_Browse_Click);
            fileDialog.Title = "Chọn file để nhập dữ liệu";
            // The result is not used; the work is done in the FileOk handler.
            DialogResult result = fileDialog.ShowDialog();
        }
        public override void SetControls()
        {
            this.txtTemType.Enabled = (GARRERIAConstant.FTSON == GARRERIAConstant.ON);
            this.txtTemType.Textbox.Text = this.TemplateType;
            // Whether the code box forces its letter case depends on the constant comparison
            // passed here.
            this.txtTemCode.SetCase((GARRERIAConstant.FTSON == GARRERIAConstant.ON));

        }

        public override void NewRecord()
        {
            // A new row needs a template code; its text is copied into the details object's
            // Template_Type before the base method adds the row.
            if (txtTemCode.Textbox.EditValue != null)
            {
                (DataObject as Dm_Template_Details).Template_Type = this.txtTemCode.Textbox.EditValue.ToString();
                base.NewRecord();
            }
            else
            {
                // Without a code, a localized error is shown and focus moves to the code box so
                // the user can fill it in.
                GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("DM_Template_EditList", "P_Error_Tip_007"));
                this.txtTemCode.Focus();
            }
        }
        public override void UpdateRecord()
        {
            // Rules for the header object are checked before those for the details, and only then
            // is a header row added with the code and description.
            dm_Template.CheckBusinessRules();
            DataObject.CheckBusinessRules();
            DataRow dr = dm_Template.AddNew();
            dr[FieldNames.Management_Type] = this.txtTemCode.Textbox.EditValue;
            dr[FieldNames.Description] = txtTemDes.Textbox.EditValue;
        }

        private void cboSheetNames_ComboChange(object sender, EventArgs e)
        {
            try
            {
                // Reads the newly selected sheet from the file last chosen in the dialog, then
                // rebuilds the column list the same way the browse handler does.
                DataTable excel_Column = ImportBase.GetSheetData2007(this.fileDialog.FileName, cboSheetNames.ComboBox.ItemIndex);
                DataObject.DataSet.Tables[TableNames.Dm_Template_Details_Excel].Rows.Clear();
                foreach (var item in excel_Column.Columns)
                {
                    DataColumn dr = item as DataColumn;

                    DataRow newdr = DataObject.DataSet.Tables[TableNames.Dm_Template_Details_Excel].NewRow();
                    newdr[FieldNames.Column_Name] = dr.ToString().Trim();
                    newdr.EndEdit();

                    DataObject.DataSet.Tables[TableNames.Dm_Template_Details_Excel].Rows.Add(newdr);
                }


                if (txtTemCode.Textbox.EditValue != null)
                {
                    (DataObject as Dm_Template_Details).AddNewImport(this.txtTemCode.Textbox.EditValue.ToString());
                }

            }
            catch (Exception ex)
            {
                // Errors are shown to the user as a message box here, not passed to the exception
                // manager.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion

    }
}
