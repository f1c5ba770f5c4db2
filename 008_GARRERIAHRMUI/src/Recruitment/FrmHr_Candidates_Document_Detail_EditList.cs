/*
 * Shows one candidate's or employee's document checklist in an editable grid, with a header of
 * candidate details above it. The constructors store the candidate and employee IDs, then call
 * LoadData, ConfigGrid and LoadLayout; BindGrid and LayoutGrid shape the columns of the business
 * object's table. mIs_Tab picks the mode. In tab mode the header is hidden and UpdateRecord saves
 * directly. Otherwise the header is filled by BinControl and the toolbar's New, Save-New, Edit,
 * Delete and Copy buttons are hidden. Grid button clicks open a file-storage form for the focused
 * document, and the print button opens a print dialog over the whole business object.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Candidates_Document_Detail_EditList : FrmDataEditList
    {
        /// <summary>
        /// Set only by the tab constructor; it stays false in the other two. It switches LoadLayout
        /// and UpdateRecord between their two behaviours.
        /// </summary>
        bool mIs_Tab;
        bool mIsShowTextFooter;
        /// <summary>
        /// These IDs are pushed into the business object on reload and copied into rows that Filter
        /// creates. The employee ID is also used for the organization lookup in GridButtonClick.
        /// </summary>
        private string m_Candidates_ID = string.Empty;
        private string m_Employee_ID = string.Empty;
        /// <summary>
        /// Holds the same object as DataObject once LoadData has created it; every grid and header
        /// method reads its DataSet.
        /// </summary>
        public HRMBusiness.Recruitment.Hr_Candidates_Document_Detail mHr_Candidates_Document_Detail;
        #region Constructors
        /// <summary>
        /// Runs only the designer setup, so no data is loaded and the IDs stay empty.
        /// </summary>
        public FrmHr_Candidates_Document_Detail_EditList()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Employee mode: mIs_Tab stays false, so the header is shown and the editing toolbar
        /// buttons are hidden.
        /// </summary>
        public FrmHr_Candidates_Document_Detail_EditList(GARRERIAMain ftsmain, string candidates_id, string employee_id)
            : base(ftsmain)
        {
            m_Candidates_ID = string.Empty;
            m_Employee_ID = string.Empty;

            InitializeComponent();
            m_Candidates_ID = candidates_id;
            m_Employee_ID = employee_id;
            mIsShowTextFooter = false;
            // Must run before ConfigGrid and BinControl, because those read
            // mHr_Candidates_Document_Detail, which is null until LoadData has run once.
            LoadData();
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
            // Only this constructor fills the header and then sorts the grid by ORD ascending; the
            // tab constructor does neither.
            BinControl();
            ((ColumnView)grid.ViewGrid).Columns[HrCandidatesDocumentDetailTable.ORD].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
        }
        //Hiển thị tab sơ yếu lý lịnhan viên
        public FrmHr_Candidates_Document_Detail_EditList(GARRERIAMain ftsmain, string candidates_id, bool is_Tab)
            : base(ftsmain)
        {
            // The employee ID is forced empty in this mode, so rows made by Filter and the lookup
            // in GridButtonClick get no employee.
            m_Candidates_ID = string.Empty;
            m_Employee_ID = string.Empty;
            InitializeComponent();
            m_Candidates_ID = candidates_id;
            m_Employee_ID = "";
            mIs_Tab = is_Tab;
            ShowTextFooter = false;
            ShowGroupPanel = false;
            mIsShowTextFooter = false;
            LoadData();
            ConfigGrid();
            LoadLayout();
        }
        #endregion

        #region Properties
        /// <summary>
        /// The setter only stores the value; the loaded data changes only on the next LoadData
        /// call, which pushes it into the business object.
        /// </summary>
        public string Candidates_ID
        {
            set
            {
                m_Candidates_ID = value;
            }
            get
            {
                return m_Candidates_ID;
            }
        }
        #endregion

        /// <summary>
        /// Builds the grid on the business object's table. The five ID, code and name columns are
        /// text, the byte counts and ORD are numbers, and REQUIRED_CHECK is a check box.
        /// NUMBITE_DOWNLOAD is first made a number column and then also given a button.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(mHr_Candidates_Document_Detail.DataSet, mHr_Candidates_Document_Detail.DataTable, mHr_Candidates_Document_Detail.TableName);

            grid.SetTextColumn(mHr_Candidates_Document_Detail.GetFieldInfo(HrCandidatesDocumentDetailTable.DOCUMENT_ID),
                                false,
                                false);
            grid.SetTextColumn(mHr_Candidates_Document_Detail.GetFieldInfo(HrCandidatesDocumentDetailTable.CANDIDATES_ID),
                                false,
                                false);
            grid.SetTextColumn(mHr_Candidates_Document_Detail.GetFieldInfo(HrCandidatesDocumentDetailTable.EMPLOYEE_ID),
                                false,
                                false);
            grid.SetTextColumn(mHr_Candidates_Document_Detail.GetFieldInfo(HrCandidatesDocumentTable.COLUMN_CODE),
                                false,
                                false);
            grid.SetTextColumn(mHr_Candidates_Document_Detail.GetFieldInfo(HrCandidatesDocumentTable.COLUMN_NAME),
                                false,
                                false);

            grid.SetNumberColumn(mHr_Candidates_Document_Detail.GetFieldInfo(HrCandidatesDocumentDetailTable.NUMBITE_UPLOAD));
            grid.SetNumberColumn(mHr_Candidates_Document_Detail.GetFieldInfo(HrCandidatesDocumentDetailTable.NUMBITE_DOWNLOAD));
            grid.SetCheckColumn(mHr_Candidates_Document_Detail.GetFieldInfo(HrCandidatesDocumentDetailTable.REQUIRED_CHECK));
            grid.SetTextColumn(mHr_Candidates_Document_Detail.GetFieldInfo(HrCandidatesDocumentDetailTable.NOTES),
                                false,
                                false);
            grid.SetNumberColumn(mHr_Candidates_Document_Detail.GetFieldInfo(HrCandidatesDocumentDetailTable.ORD));

            grid.SetButton(mHr_Candidates_Document_Detail.GetFieldInfo(HrCandidatesDocumentDetailTable.NUMBITE_DOWNLOAD),
                            HrCandidatesDocumentDetailTable.NUMBITE_DOWNLOAD);

            grid.BindData();
        }

        /// <summary>
        /// In tab mode the toolbar is shown and the header group hidden. Otherwise only the five
        /// record-editing buttons are hidden, so the form stays read-only apart from cells the grid
        /// allows.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (mIs_Tab)
            {
                //show Toolbar
                ToolBar.Visible = true;
                //show groupTop
                groupTop.Visible = false;
            }
            else
            {
                ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        #region Layout Grid - Control

        /// <summary>
        /// Layout grid
        /// </summary>
        protected override void LayoutGrid()
        {
            // Looks the columns up by field name, so it relies on BindGrid having created them.
            // NUMBITE_DOWNLOAD, REQUIRED_CHECK, NOTES and ORD keep whatever editability the base
            // gives them.
            base.LayoutGrid();
            ((ColumnView)grid.ViewGrid).Columns[HrCandidatesDocumentDetailTable.DOCUMENT_ID].OptionsColumn.AllowEdit = false;
            ((ColumnView)grid.ViewGrid).Columns[HrCandidatesDocumentDetailTable.CANDIDATES_ID].OptionsColumn.AllowEdit = false;
            ((ColumnView)grid.ViewGrid).Columns[HrCandidatesDocumentDetailTable.EMPLOYEE_ID].OptionsColumn.AllowEdit = false;
            ((ColumnView)grid.ViewGrid).Columns[HrCandidatesDocumentTable.COLUMN_CODE].OptionsColumn.AllowEdit = false;
            ((ColumnView)grid.ViewGrid).Columns[HrCandidatesDocumentTable.COLUMN_NAME].OptionsColumn.AllowEdit = false;
            ((ColumnView)grid.ViewGrid).Columns[HrCandidatesDocumentDetailTable.NUMBITE_UPLOAD].OptionsColumn.AllowEdit = false;
        }

        public override void GridChanged()
        {
            base.GridChanged();
        }
        #endregion

        #region Binding Control
        /// <summary>
        /// This fills the read-only header from the candidate tables in the loaded DataSet.
        /// GARRERIAException is rethrown to the caller.
        /// </summary>
        public void BinControl()
        {
            try
            {              
                // The candidate table is used only when it has exactly one row. Otherwise the
                // other candidate table is tried with any row count above zero, reading its first
                // row. If neither matches, the header controls keep their current values.
                if (mHr_Candidates_Document_Detail.DataSet.Tables.IndexOf(__PrCandidatesTable.TABLE_NAME) > -1
                    && mHr_Candidates_Document_Detail.DataSet.Tables[__PrCandidatesTable.TABLE_NAME].Rows.Count == 1)
                {
                    DataTable lpr_Candidate = mHr_Candidates_Document_Detail.DataSet.Tables[__PrCandidatesTable.TABLE_NAME];
                    // Controls are filled from columns regardless of their names: txtEmpCode shows
                    // CANDIDATES_ID, txtEmail shows EMPLOYEE_ID and drpCityAddress shows
                    // FIRSTNAME. Text fields use ToString, so a DBNull becomes an empty string.
                    // The date controls receive the raw cell value, DBNull included.
                    txtEmpCode.Textbox.EditValue = lpr_Candidate.Rows[0][HrCandidatesDocumentDetailTable.CANDIDATES_ID].ToString();
                    txtEmail.Textbox.EditValue = lpr_Candidate.Rows[0][HrCandidatesDocumentDetailTable.EMPLOYEE_ID].ToString();
                    drpCityAddress.Textbox.EditValue = lpr_Candidate.Rows[0][__PrCandidatesTable.FIRSTNAME].ToString();
                    deCardDate.DateTime.EditValue = lpr_Candidate.Rows[0][HrCandidatesTable.CARD_DATE];
                    txtLastname.Textbox.EditValue = lpr_Candidate.Rows[0][__PrCandidatesTable.LASTNAME].ToString();
                    txtCardID.Textbox.EditValue = lpr_Candidate.Rows[0][HrCandidatesTable.ID_CARD].ToString();
                    txtBirthplace.Textbox.EditValue = lpr_Candidate.Rows[0][__PrCandidatesTable.BIRTH_PLACE].ToString();
                    deWork_Date.DateTime.EditValue = lpr_Candidate.Rows[0][HrCandidatesTable.INDUCTION_DATE];
                    txtPhone.Textbox.EditValue = lpr_Candidate.Rows[0][__PrCandidatesTable.HOME_PHONE].ToString();
                    txtMobile.Textbox.EditValue = lpr_Candidate.Rows[0][__PrCandidatesTable.MOBILE_PHONE].ToString();
                    txtAddress1.Textbox.EditValue = lpr_Candidate.Rows[0][__PrCandidatesTable.ADDRESS].ToString().Trim();
                }
                else if (mHr_Candidates_Document_Detail.DataSet.Tables.IndexOf(__HrCandidatesTable.TABLE_NAME) > -1
                    && mHr_Candidates_Document_Detail.DataSet.Tables[__HrCandidatesTable.TABLE_NAME].Rows.Count > 0)
                {
                    DataTable hr_Candidate = mHr_Candidates_Document_Detail.DataSet.Tables[__HrCandidatesTable.TABLE_NAME];
                    txtEmpCode.Textbox.EditValue = hr_Candidate.Rows[0][HrCandidatesDocumentDetailTable.CANDIDATES_ID].ToString();
                    drpCityAddress.Textbox.EditValue = hr_Candidate.Rows[0][__HrCandidatesTable.FIRSTNAME].ToString();
                    deCardDate.DateTime.EditValue = hr_Candidate.Rows[0][__HrCandidatesTable.CARD_DATE];
                    txtLastname.Textbox.EditValue = hr_Candidate.Rows[0][__PrCandidatesTable.LASTNAME].ToString();

                    // Each part is trimmed and joined with single spaces, so empty parts leave
                    // extra spaces; for example an empty ADDRESS with "12", "A" and "B" gives " 12
                    // A B".
                    txtAddress1.Textbox.EditValue = string.Concat(hr_Candidate.Rows[0][__HrCandidatesTable.ADDRESS].ToString().Trim(),
                    ' ',
                    hr_Candidate.Rows[0][__PrCandidatesTable.HOUSE_NO].ToString().Trim(),
                    ' ',
                    hr_Candidate.Rows[0][__PrCandidatesTable.STREET].ToString().Trim(),
                    ' ',
                    hr_Candidate.Rows[0][__PrCandidatesTable.CITY].ToString().Trim());

                    txtCardID.Textbox.EditValue = hr_Candidate.Rows[0][HrCandidatesTable.ID_CARD].ToString();
                    txtBirthplace.Textbox.EditValue = hr_Candidate.Rows[0][__PrCandidatesTable.BIRTH_PLACE].ToString();
                    deWork_Date.DateTime.EditValue = hr_Candidate.Rows[0][__HrCandidatesTable.INDUCTION_DATE];
                    txtPhone.Textbox.EditValue = hr_Candidate.Rows[0][__HrCandidatesTable.HOME_PHONE].ToString();
                    txtMobile.Textbox.EditValue = hr_Candidate.Rows[0][__HrCandidatesTable.MOBILE_PHONE].ToString();
                }
            }
            catch (GARRERIAException exc)
            {
                throw exc;
            }
        }
        #endregion

        #region Functions

        /// <summary>
        /// On the first call it only creates the business object and stores it in both DataObject
        /// and the typed field, without pushing IDs or loading. Later calls push the current IDs
        /// and reload. A GARRERIAException is shown in a message box rather than thrown.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                if (mHr_Candidates_Document_Detail == null)
                {
                    DataObject = new HRMBusiness.Recruitment.Hr_Candidates_Document_Detail(GARRERIAMain, true);
                    mHr_Candidates_Document_Detail = (HRMBusiness.Recruitment.Hr_Candidates_Document_Detail)DataObject;
                }
                else
                {
                    mHr_Candidates_Document_Detail.Candidates_ID = m_Candidates_ID;
                    mHr_Candidates_Document_Detail.Employee_ID = m_Employee_ID;
                    mHr_Candidates_Document_Detail.LoadData();
                }
            }
            catch (GARRERIAException exc)
            {
                GARRERIAMessageBox.ShowErrorMessage(exc.ToString());
            }
        }

        /// <summary>
        /// Update grid record.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                // In tab mode the base save path is bypassed.
                if (mIs_Tab == false)
                {
                    base.UpdateRecord();
                }
                else
                {
                    // EndEdit commits the cell being edited into the table before the
                    // required-field check and the save read it.
                    EndEdit();
                    CheckGridRequire(grid);
                    mHr_Candidates_Document_Detail.UpdateData();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException exc)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Get system's management detail forms based on table name.
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Both lookups are forwarded to GetTypeDic by table name; this form adds no mapping of
            // its own.
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Get system's editing detail forms based on table name.
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
             return  GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Clear the text in footer of grid.
        /// <para>PUBLIC METHOD.</para>
        /// </summary>
        public override void SetTextFooter()
        {
            string scolname = grid.CurrentColumnName.ToUpper();
            string scolvalue = grid.CurrentCellValue.ToString();
            grid.SetTextFooter(string.Empty);
        }
        #endregion
        
        #region Filter
        /// <summary>
        /// Appends one detail row per row of the document table. Existing rows are not checked, so
        /// each call adds the full set again.
        /// </summary>
        public void Filter()
        {
            try
            {
                // DataTableCollection returns null for an unknown table name, so a missing
                // document table makes this return without a message.
                if (mHr_Candidates_Document_Detail.DataSet.Tables[__HrDocumentTable.TABLE_NAME] == null)
                    return;
                if (mHr_Candidates_Document_Detail.DataSet.Tables[__HrDocumentTable.TABLE_NAME].Rows.Count == 0)
                {
                    // No rows: an informational message built from the localized key is shown, and
                    // nothing is added.
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("NODEPARTMENTWARNING"));
                }
                else
                {
                    foreach (DataRow dtrow in mHr_Candidates_Document_Detail.DataSet.Tables[__HrDocumentTable.TABLE_NAME].Rows)
                    {
                        DataRow newrow = mHr_Candidates_Document_Detail.AddNew();
                        newrow[HrCandidatesDocumentDetailTable.CANDIDATES_ID] = m_Candidates_ID;
                        newrow[HrCandidatesDocumentDetailTable.EMPLOYEE_ID] = m_Employee_ID;
                        newrow[HrCandidatesDocumentDetailTable.DOCUMENT_ID] = dtrow[HrCandidatesDocumentDetailTable.DOCUMENT_ID];
                        newrow[HrCandidatesDocumentTable.COLUMN_CODE] = dtrow[HrDocumentTable.COLUMN_CODE];
                        newrow[HrCandidatesDocumentTable.COLUMN_NAME] = dtrow[HrDocumentTable.COLUMN_NAME];
                        // NUMBITE_UPLOAD is filled from the document's ORD value, not from a byte
                        // count.
                        newrow[HrCandidatesDocumentDetailTable.NUMBITE_UPLOAD] = dtrow[HrDocumentTable.ORD];
                        newrow.EndEdit();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
          
        }
        #endregion

        #region Const Implementation
        /// <summary>
        /// Wired to btnRefresh in the designer; it saves through UpdateRecord rather than
        /// reloading.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            UpdateRecord();
        }
        //Print file Documentation
        #region Grid DocumentHR - EmployeeView
        public override void PrintRecord()
        {
            // A negative handle means no data row is focused, so nothing is printed. The dialog
            // receives the whole business object, not only the focused row.
            if (((ColumnView)grid.ViewGrid).FocusedRowHandle < 0)
            {
                return;
            }
            DialogResult result = new FrmHr_Candidates_Document_Print(GARRERIAMain, mHr_Candidates_Document_Detail).ShowDialog();
        }
        //ShowForm Document
        private void tbnView_Click(object sender, EventArgs e)
        {
            if (((ColumnView)grid.ViewGrid).FocusedRowHandle < 0)
            {
                return;
            }
            DialogResult result = new FrmHr_Candidates_Document_Print(GARRERIAMain, mHr_Candidates_Document_Detail).ShowDialog();
        }       
        #endregion
        /// <summary>
        /// The passed grid, button, row and column are not read; the document's code, name and ID
        /// all come from the focused row of this form's grid.
        /// </summary>
        public override void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow, GridColumn ncol)
        {
            if (((ColumnView)grid.ViewGrid).FocusedRowHandle >= 0)
            {
              
                string sDocument_ID = string.Empty;
                string sDocument_Code = string.Empty;
                sDocument_Code = ((ColumnView)grid.ViewGrid).GetFocusedRowCellValue(HrCandidatesDocumentTable.COLUMN_CODE).ToString();
                string sColumnName = string.Empty;
                sColumnName = ((ColumnView)grid.ViewGrid).GetFocusedRowCellValue(HrCandidatesDocumentTable.COLUMN_NAME).ToString();
                sDocument_ID = ((ColumnView)grid.ViewGrid).GetFocusedRowCellValue(HrCandidatesDocumentDetailTable.DOCUMENT_ID).ToString();
                                
                // Finds the employee's organization ID by date, using the server's current time,
                // so the file form opens under that organization.
                string sPr_Organization_ID = HRMBusiness.HR.Hr_Employee_Position.GetPrOrganizationIdMaxByDate(GARRERIAMain, m_Employee_ID, Functions.GetDateTimeServer(GARRERIAMain));
                Form frmdetail = new GARRERIA.HRMUI.HR.FrmHr_Document_Filestream_EditList(GARRERIAMain,
                    m_Employee_ID,
                    sDocument_Code,
                    sColumnName,
                    string.Empty,
                    sColumnName, sDocument_ID, sPr_Organization_ID);
                // The owner is the main MDI window, and the file form is shown modally.
                frmdetail.Owner = GARRERIADataTransmitClient.MdiMain;
                DialogResult result = frmdetail.ShowDialog();
            }
        }
 
        #endregion

        /// <summary>
        /// EndEdit runs first so that a cell still being edited counts as a change.
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            EndEdit();
            return DataObject.HasChanged() ? true : false;
        }

        /// <summary>
        /// The base close runs first, then the grid layout is saved and the customization is
        /// removed. Any exception from these steps goes to the exception manager instead of
        /// escaping.
        /// </summary>
        public override void CloseForm()
        {
            try
            {
                base.CloseForm();           
                SaveLayout(GARRERIAMain);
                DestroyCustomization();
            }
            catch (Exception exc)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
    }
}
