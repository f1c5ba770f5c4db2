/*
 * Runs a modal dialog for bringing payroll item data in from an Excel workbook. The caller passes
 * the organizations, a start and end date, a column table and a lock type, and the constructor
 * uses them to preselect the matching period and load the item list. Choosing a file through the
 * browse button reads its sheet names and the first sheet's data into tblExcelColumn, and changing
 * the sheet reloads that table. From there the user can open the column-mapping dialog, or export
 * a blank grid of organizations against the checked items to XLSX. OK reloads the items for the
 * type and closes the dialog with Yes once a file and sheet data exist. The dataset's Pr_Item
 * table is shared by the constructor, the template export and OK, and each of them refills or
 * extends it.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using GARRERIA.Base.Controls;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public partial class FrmPr_ImportExcel : FrmBaseForm
    {

        #region "Variable Define"
        #region "Variable of User"

        /// <summary>
        /// Filled from txtPath by the mapping and OK handlers; both refuse to go on while it is
        /// empty.
        /// </summary>
        public String mPathFile = String.Empty;
        private GARRERIAMain mGarreriaMain;
        DataSet mDataSet;
        /// <summary>
        /// Holds the data of the currently selected sheet. Mapping receives it as the Excel side of
        /// the columns, and OK requires it to be non-null.
        /// </summary>
        public DataTable tblExcelColumn;
        public int sheetindex;
        /// <summary>
        /// The caller's column table; it supplies the organization rows for the template grid and
        /// the data side of the mapping dialog.
        /// </summary>
        public DataTable mTblDataColumn;
        /// <summary>
        /// Together with mDayend, used only to find the period entry whose start and end dates both
        /// match the caller's dates.
        /// </summary>
        DateTime mDaystat = System.DateTime.Today;
        DateTime mDayend = System.DateTime.Today;
        /// <summary>
        /// Comma-separated organization ids. Single quotes are stripped from it before each header
        /// list is tested against it.
        /// </summary>
        string mList_Pr_Organization_Id = string.Empty;
        string mPr_organization_name = string.Empty;
        string mMsOffice = string.Empty;
        /// <summary>
        /// Kept as a field because cboSheet_ComboChange reads the chosen file name from it after
        /// the dialog has closed.
        /// </summary>
        OpenFileDialog dlg;
        /// <summary>
        /// Lock type from the caller. It picks the ordering in Load_GL_Voucher_def and is the query
        /// parameter in btnNext_Click.
        /// </summary>
        string type = string.Empty;

        #endregion
        #endregion

        #region "Contructor"

        public FrmPr_ImportExcel()
        {
            InitializeComponent();
        }

        public FrmPr_ImportExcel(GARRERIAMain garreriaMain,
            string pList_Pr_Organization_Id,
            string pPr_organization_name,
            DateTime pdaystat,
            DateTime pdayend,
            DataTable dataTable,
            string sType)
            : base(garreriaMain, false)
        {
            mGarreriaMain = garreriaMain;
            mList_Pr_Organization_Id = pList_Pr_Organization_Id;
            mPr_organization_name = pPr_organization_name;
            mDaystat = pdaystat;
            mDayend = pdayend;
            mTblDataColumn = dataTable;
            type = sType;
            InitializeComponent();

            // Must exist before Load_GL_Voucher_def and chlItem_hrm_item_id.Set, which both work
            // on this dataset.
            mDataSet = new DataSet();

            Load_GL_Voucher_def();
            LoadLayout();

            mGarreriaMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_IMPORTEXCEL, MIRORIAFunctionCollection.VIEW_PR_IMPORTEXCEL, DataAction.ExecuteAction, "");

            //Period
            System.Collections.ArrayList period = ReportPeriod.LoadReportPeriodByMonth(mGarreriaMain);
            cbePeriod1.Set(period);
            cbePeriod1.ComboBox.SelectedIndex = 0;
            // Linear scan over the periods, keeping index 0 when no entry has both a DayStart
            // equal to mDaystat and a DayEnd equal to mDayend.
            int count = 0;
            while (count < cbePeriod1.ComboBox.Properties.Items.Count)
            {
                ReportPeriod s = (ReportPeriod)cbePeriod1.ComboBox.Properties.Items[count];
                if (s.DayStart.Equals(mDaystat))
                {
                    if (s.DayEnd.Equals(mDayend))
                    {
                        cbePeriod1.ComboBox.SelectedIndex = count;
                        break;
                    }
                }
                count += 1;
            }
            lblOrg.Text = mPr_organization_name;
            // Binds the checklist to the Pr_Item table in mDataSet: items are shown by name and
            // carry their id as the value.
            chlItem_hrm_item_id.Set(mGarreriaMain, mDataSet, DataSheet.Pr_Item.ToString(), DataField.Pr_Item_Name, DataField.Pr_Item_Id);

            cboMsOffice.Set(GARRERIA.HRMBusiness.PR.FormatMsOffice.GetMsOffice(mGarreriaMain));
            if (mMsOffice.Length > (0))
            {
                btnNext.Visible = true;
                chlItem_hrm_item_id.Visible = true;
                lbl_status_button.Visible = true;
                lbl_status_button.Text = GetStatusSave(mMsOffice);
            }
            // Format combo defaults to the 2007 format, which OpenFileDialog_FileOk requires to be
            // non-empty.
            cboMsOffice.ComboBox.EditValue = FormatMsOffice.VER2007;

        }
        /// <summary>
        /// Starts from a fresh dataset and fills its Pr_Item table. The ordering is Pr_Item_Name
        /// for the timesheet, salary, salary-detail and reduction types, and Item_Sort_Name for any
        /// other type.
        /// </summary>
        private void Load_GL_Voucher_def()
        {
            if (mDataSet != null)
            {
                mDataSet = new DataSet();
            }
            string strOrderBy = string.Empty;
            if (type == Pr_Sa_Lock_Type.TIMESHEET)
            {
                strOrderBy = DataField.Pr_Item_Name;
            }
            else if (type == Pr_Sa_Lock_Type.PR_SALARY)
            {
                strOrderBy = DataField.Pr_Item_Name;
            }
            else if (type == Pr_Sa_Lock_Type.PR_SALARY_DETAIL)
            {
                strOrderBy = DataField.Pr_Item_Name;
            }
            else if (type == Pr_Sa_Lock_Type.PR_SA_REDUCTION)
            {
                strOrderBy = DataField.Pr_Item_Name;
            }
            else
            {
                strOrderBy = DataField.Item_Sort_Name;
            }

            DataTable dt = mGarreriaMain.TableManager.LoadTableByCommand(mDataSet, DataSheet.Pr_Item.ToString(), DataField.RefID, DataField.OrderNumber, strOrderBy);
            // The second load below writes into the same Pr_Item table name as the first.
            strOrderBy = DataField.Item_Sort_Name;
            mGarreriaMain.DbMain.LoadDataSet(mGarreriaMain.DbMain.GetSqlStringCommand(strOrderBy), mDataSet, DataSheet.Pr_Item.ToString());
        }

        /// <summary>
        /// Returns the Pr_Sa_Lock_Type_Name of the row found by primary key for pstatus. Returns an
        /// empty string when the dataset is null or no row matches.
        /// </summary>
        private string GetStatusSave(string pstatus)
        {
            if (mDataSet != null)
            {
                DataRow row = mDataSet.Tables[DataSheet.Pr_Sa_Lock_Type.ToString()].Rows.Find(pstatus);
                if (row != null)
                {
                    return row[DataField.Pr_Sa_Lock_Type_Name].ToString();
                }
            }
            return string.Empty;
        }

        private void btnLoadColumn_Click(object sender, EventArgs e)
        {
            mPathFile = txtPath.Text.Trim();
            if (mPathFile.Length == 0)
            {
                GARRERIAMessageBox.ShowErrorMessage(mGarreriaMain.MsgManager.Localize(Message.MSG0026));
                return;
            }
        
            // Opens the mapping dialog with the current tblExcelColumn, which may still be null if
            // no sheet was read; its result is not used here.
            FrmPr_TemplateMapping mFrmGLVoucherImport = new FrmPr_TemplateMapping(mGarreriaMain, mTblDataColumn, tblExcelColumn, type);
            DialogResult result = mFrmGLVoucherImport.ShowDialog();
        }

        /// <summary>
        /// Wired to btnOk. It confirms that a path is set and that the type has at least one item,
        /// then checks that sheet data was read, in that order. Setting DialogResult to Yes closes
        /// the modal form.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            mPathFile = txtPath.Text.Trim();
            if (mPathFile.Length == 0)
            {
                GARRERIAMessageBox.ShowErrorMessage(mGarreriaMain.MsgManager.Localize(Message.MSG0026));
                return;
            }
            string strSql = BusinessUtil.GetSqlString(BusinessModule.HRM + ".Pr_Item", Procedures.HRM_PR_ITEM_LOAD_BY_SA_TYPE_FIOM_SA_ITEM);
            // Clears the rows first so the query result replaces the items loaded earlier rather
            // than adding to them.
            if (mDataSet.Tables[DataSheet.Pr_Item.ToString()] != null)
            {
                mDataSet.Tables[DataSheet.Pr_Item.ToString()].Clear();
            }
            DbCommand dbCommand = mGarreriaMain.DbMain.GetSqlStringCommand(strSql);
            // The lock type is sent as the value of the Pr_Item_Id parameter.
            mGarreriaMain.DbMain.AddInParameter(dbCommand, DataField.Pr_Item_Id, DbType.String, type);
            mGarreriaMain.DbMain.LoadDataSet(dbCommand, mDataSet, DataSheet.Pr_Item.ToString());

            DataTable dtSa_item = mDataSet.Tables[DataSheet.Pr_Item.ToString()];
            if (dtSa_item != null)
            {
                if (dtSa_item.Rows.Count == 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(mGarreriaMain.MsgManager.GetMessage("PR_ITEM", "MSG0222"));
                    return;
                }
            }

            if (tblExcelColumn == null)
            {
                GARRERIAMessageBox.ShowErrorMessage(mGarreriaMain.MsgManager.GetMessage("PR_ITEM", "MSG0223"));
                return;
            }
            DialogResult = DialogResult.Yes;

        }
        /// <summary>
        /// Wired to btnNext. It builds an Excel template with one row per organization and one
        /// numeric column per checked item, then exports it.
        /// </summary>
        private void btnButtonLoadDataToGrid_Click(object sender, EventArgs e)
        {
            string strRowItem = "";
            if (chlItem_hrm_item_id.PopupEdit.EditValue != null)
            {
                // Joins the checked values back together and drops empty pieces, so "A,,B" becomes
                // "A,B". If every piece is empty, the error below is shown.
                string[] pros = Functions.ParseStringbySymbol(chlItem_hrm_item_id.PopupEdit.EditValue.ToString().Trim(), ",");
                foreach (string pro in pros)
                {
                    if (strRowItem.Length == 0)
                    {
                        if (pro.Length > 0)
                        {
                            strRowItem = pro + "";
                        }
                    }
                    else
                    {
                        if (pro.Length > 0)
                        {
                            strRowItem = strRowItem + "," + pro;
                        }
                    }
                }
            }
            if (strRowItem.Length == 0)
            {
                GARRERIAMessageBox.ShowErrorMessage(mGarreriaMain.MsgManager.GetMessage("PR_ITEM", "MSG0219"));
                return;
            }
            if (mTblDataColumn != null)
            {
                // Quotes are removed so that a list such as 'A','B' compares as A,B.
                mList_Pr_Organization_Id = mList_Pr_Organization_Id.Replace("'", "");
                // tạo cột dữ liệu
                foreach (DataRow mRow in mTblDataColumn.Rows)
                {
                    if (mRow.RowState != DataRowState.Deleted)
                    {
                        string Org, Org_name;

                        Org = mRow[DataField.Pr_Organization_ID].ToString();
                        Org_name = mRow[DataField.Pr_Organization_name].ToString();

                        // An organization row is added only when its header organization list
                        // matches the caller's list. Its id and name go into the item id and name
                        // columns.
                        if (Functions.InListAbsolute(mRow[DataField.List_Pr_Organization_Id_Header].ToString(), mList_Pr_Organization_Id))
                        {
                            DataRow drTemp = mDataSet.Tables[DataSheet.Pr_Item.ToString()].NewRow();
                            drTemp[DataField.Pr_Item_Id] = Org;
                            drTemp[DataField.Pr_Item_Name] = Org_name;
                            mDataSet.Tables[DataSheet.Pr_Item.ToString()].Rows.Add(drTemp);
                        }
                    }
                }

                DataColumn column;

                // Every item row whose name is among the checked values becomes a double column
                // named after that item. This means the checked item names turn into the grid's
                // value columns.
                foreach (DataRow mRow in mDataSet.Tables[DataSheet.Pr_Item.ToString()].Rows)
                {
                    if (mRow.RowState != DataRowState.Deleted)
                    {
                        string Org_name = mRow[DataField.Pr_Item_Name].ToString();
                        
                        if (Functions.InListAbsolute(Org_name, strRowItem))
                        {
                            column = DataBaseUtils.GetColumn(Org_name, DataType.SYSTEM_DOUBLE, 0);
                            mDataSet.Tables[DataSheet.Pr_Item.ToString()].Columns.Add(column);
                        }
                    }
                }

                cwGrid.CreateGrid(mDataSet, mDataSet.Tables[DataSheet.Pr_Item.ToString()], DataSheet.Pr_Item.ToString());
                cwGrid.SetTextColumn(new FieldInfo(DataField.Pr_Item_Id, DataType.SYSTEM_STRING, true, false), true, true);
                cwGrid.SetTextColumn(new FieldInfo(DataField.Pr_Item_Name, DataType.SYSTEM_STRING, true, false), true, true);
                // Each value column gets a number format with up to eight decimal places. The same
                // name test as above keeps the two loops on the same set of columns.
                foreach (DataRow mRow in mDataSet.Tables[DataSheet.Pr_Item.ToString()].Rows)
                {
                    if (mRow.RowState != DataRowState.Deleted)
                    {
                        string Org_name = mRow[DataField.Pr_Item_Name].ToString();
                        if (Functions.InListAbsolute(Org_name, strRowItem))
                        {
                            cwGrid.SetNumberColumn(new FieldInfo(Org_name, DataType.SYSTEM_DOUBLE, true, false), "###,###,###,###,###.########");
                        }
                    }
                }
                cwGrid.BindData();
                // Columns are numbered from 1 in collection order. Id and name get width 150 and
                // every item column gets 200.
                int count = 1;
                foreach (GridColumn colum in cwGrid.ViewGrid.Columns)
                {
                    colum.VisibleIndex = count;
                    count++;
                    if ((colum.FieldName.Equals(DataField.Pr_Item_Name)) || (colum.FieldName.Equals(DataField.Pr_Item_Id)))
                    {
                        colum.Width = 150;
                    }
                    else
                    {
                        colum.Width = 200;
                    }
                }
                // Data-aware export, so the exported workbook carries the bound table's rows and
                // columns.
                cwGrid.ExportToXLSX(true, ExportTypeToExcel.DataAware);
            }


        }
        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the modal dialog with No, which the caller can tell apart from the Yes set by
            // OK.
            DialogResult = DialogResult.No;
        }
        #region "Form Event Handle"

        /// <summary>
        /// Shows a file picker with no type restriction. All of the work happens in the FileOk
        /// handler, and exceptions go to the exception manager.
        /// </summary>
        private void btnLoadBrowes_Click(object sender, EventArgs e)
        {
            try
            {
                dlg = new OpenFileDialog();
                dlg.FileName = String.Empty;
                dlg.Filter = "All Files|*.*";
                dlg.FileOk += new System.ComponentModel.CancelEventHandler(OpenFileDialog_FileOk);
                dlg.Title = this.mGarreriaMain.ResourceManager.GetLocalizedText(GARRERIAConstant.Platform, "FrmFileBrowser_LblSelectFileName");
                DialogResult dRlst = dlg.ShowDialog();
            }
            catch (Exception ex)
            {
                mGarreriaMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OpenFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Returning here shows the error but does not set e.Cancel, so the picker still
                // closes and txtPath keeps its previous value.
                if (!System.IO.File.Exists(dlg.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.mGarreriaMain.MsgManager.GetMessage("PR_ITEM", "MSG0196"));
                    return;
                }
                // If EditValue is null, ToString throws and the catch below handles it.
                if (cboMsOffice.ComboBox.EditValue.ToString().Trim().Length<=0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.mGarreriaMain.MsgManager.GetMessage("PR_ITEM", "MSG0215"));
                    return;
                }
                txtPath.Text = dlg.FileName;
                DataTable dt = new DataTable();
                dt = GARRERIA.ShareBusiness.Common.ImportBase.GetExcelSheetNames2007(dlg.FileName);
                dt.TableName = DataSheet.Sys_ExcelSheet.ToString();
                cboSheet.Set(mGarreriaMain, dt, DataField.SheetName, DataField.SheetName);
                // Selects the first sheet and reads it directly, so tblExcelColumn is filled even
                // if the user never changes the sheet.
                cboSheet.ComboBox.ItemIndex = 0;
                sheetindex = 0;
                DataTable dtSheet = new DataTable();
                dtSheet = GARRERIA.ShareBusiness.Common.ImportBase.GetSheetData2007(dlg.FileName, cboSheet.ComboBox.ItemIndex);
                tblExcelColumn = dtSheet;
            }
            catch (Exception ex)
            {
                mGarreriaMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Re-reads the newly selected sheet into tblExcelColumn. If no file was picked yet, dlg is
        /// null and the resulting exception is shown as a message.
        /// </summary>
        private void cboSheet_ComboChange(object sender, EventArgs e)
        {
            try
            {
                sheetindex = cboSheet.ComboBox.ItemIndex;
                DataTable dtSheet = new DataTable();
                dtSheet = GARRERIA.ShareBusiness.Common.ImportBase.GetSheetData2007(dlg.FileName, sheetindex);
                tblExcelColumn = dtSheet;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        #endregion


    }
}
