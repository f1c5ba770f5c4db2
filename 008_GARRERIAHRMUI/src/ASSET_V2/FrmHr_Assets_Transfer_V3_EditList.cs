/*
 * Edits asset transfer rows in a grid, with a header strip for manager number, declaration number
 * and handover date. The constructors run ConfigGrid, LoadLayout and LoadData, and then the
 * inherited framework calls BindGrid and the lookup and print overrides. HrAssetTransfer is the
 * one business object that all of them share; the header handlers and the constructor copy values
 * into it. The grid's context menu sends both of its items to menuInputItem_Click, which opens a
 * per-manager list or writes one value into a column across the selected rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Collections;
using GARRERIA.Tools;
using GARRERIA.ShareUI.HRM;

namespace GARRERIA.HRMUI.ASSET_V2
{
    public partial class FrmHr_Assets_Transfer_V3_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region PRIVATE


        /// <summary>
        /// Typed reference to the same object as DataObject. It is assigned only in LoadData, so it
        /// stays null until LoadData has run once.
        /// </summary>
        private GARRERIA.HRMBusiness.ASSET_V2.Hr_Assets_Transfer_V3 HrAssetTransfer;

        /// <summary>
        /// Filter text that LoadData hands to the business object on every reload after the first.
        /// It is empty unless the three-argument constructor sets it.
        /// </summary>
        private string cond = string.Empty;



        #endregion PRIVATE

        #region PUBLIC

        #endregion PUBLIC

        #region CONSTRUCTORS

        public FrmHr_Assets_Transfer_V3_EditList()
            : base()
        {
            InitializeComponent();
        }

        public FrmHr_Assets_Transfer_V3_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            // Unlike the dialog constructors, this one loads data straight away and hides the
            // header strip, so the manager, declaration and date fields cannot be edited here.
            this.cond = string.Empty;
            this.InitializeComponent();

            this.ShowTextFooter = true;
            this.ConfigGrid();
            this.LoadLayout();
            this.LoadData();
            this.groupTop.Visible = false;
        }

        public FrmHr_Assets_Transfer_V3_EditList(GARRERIAMain ftsmain, Boolean is_dlg)
            : base(ftsmain, is_dlg)
        {
            // Dialog variant that sets no filter and does not call LoadData, so data is only
            // created when LoadData is called later.
            this.cond = string.Empty;
            this.InitializeComponent();
            this.ShowTextFooter = false;
            this.ConfigGrid();
            this.LoadLayout();
            this.ToolBar.ImportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public FrmHr_Assets_Transfer_V3_EditList(GARRERIAMain ftsmain, string condittion, Boolean is_dlg)
            : base(ftsmain, is_dlg)
        {
            this.cond = string.Empty;
            this.InitializeComponent();
            // The filter must be stored before LoadData, because LoadData passes cond to the
            // business object when it reloads.
            this.cond = condittion;
            this.ShowTextFooter = false;
            this.ConfigGrid();
            this.LoadLayout();
            this.LoadData();
            this.ToolBar.ImportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            try
            {
                // An empty result skips the header pre-fill, so the header fields and the business
                // object keep their defaults.
                if (this.HrAssetTransfer.DataTable.Rows.Count > 0)
                {
                    // Only a filter that begins with DECLARATION_NO (any case, leading spaces
                    // trimmed) copies the first row's manager, declaration and handover date into
                    // the business object and the header controls. The first row stands for the
                    // whole declaration.
                    if (condittion.Trim().ToUpper().StartsWith("DECLARATION_NO"))
                    {
                        string manno = this.HrAssetTransfer.DataTable.Rows[0]["NEW_MANAGER_NO"].ToString();
                        string decinno = this.HrAssetTransfer.DataTable.Rows[0]["DECLARATION_NO"].ToString();
                        // Convert.ToDateTime throws on DBNull. The catch below passes that error
                        // to the exception manager, and any header fields not yet set stay as they
                        // were.
                        DateTime handoverdate = Convert.ToDateTime(this.HrAssetTransfer.DataTable.Rows[0]["HANDOVER_DATE"]);
                        this.HrAssetTransfer.Manager_No = manno;
                        this.HrAssetTransfer.Declaration_No = decinno;
                        this.HrAssetTransfer.Handover_Date = handoverdate;
                        this.Manager_No.Textbox.EditValue = manno;
                        this.Declaration_No.Textbox.EditValue = decinno;
                        this.Handover_Date.DateTime.EditValue = handoverdate;
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion CONSTRUCTORS

        #region OVERRIDES

        public override void LoadData()
        {
            // The first call only creates the business object and does not apply cond. Each later
            // call sets the filter and reloads through the existing object.
            if (this.HrAssetTransfer == null)
            {
                this.DataObject = new GARRERIA.HRMBusiness.ASSET_V2.Hr_Assets_Transfer_V3(GARRERIAMain, false);
                HrAssetTransfer = (GARRERIA.HRMBusiness.ASSET_V2.Hr_Assets_Transfer_V3)this.DataObject;

            }
            else
            {
                this.HrAssetTransfer.Condittion = cond;
                this.HrAssetTransfer.LoadData();
            }
        }

        public override void BindGrid()
        {
            // The grid must be built from the data set before any column is configured. The combo
            // columns read their choices from tables in the same DataSet: LIST_ASSET_CODE,
            // LIST_ORGANIZATION and LIST_CONDI_NEW.
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("COMPANY"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("COM_ADD"), true, true);
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("MANAGER_NO"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("MANAGER_NAME"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("MANAGER_POSITION"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("MANAGER_MOBILE_NO"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("MANAGER_EMAIL"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("MANAGER_PHONE"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("STAFF_PHONE"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("STAFF_EMAIL"), true, true);

            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("HANDOVER_DATE"), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ID"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("DECLARATION_NO"), true, true);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("DECLARATION_DATE"), "", "");
            // ASSET_CODE and ASSET_CODE_NEW share the asset code list. The organization columns
            // AC_A2_CODE and AC_A3_CODE store CODE_SHORT and display NAME_ENGLISH.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("ASSET_CODE"), this.DataObject.DataSet.Tables["LIST_ASSET_CODE"], "CODE_SHORT", "CODE_SHORT", ComboComType.NameOnly);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("AC_A2_CODE"), this.DataObject.DataSet.Tables["LIST_ORGANIZATION"], "CODE_SHORT", "NAME_ENGLISH", ComboComType.NameOnly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ASSET_ID"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ASSET_NAME"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ASSET_UM"), true, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("ASSET_CODE_NEW"), this.DataObject.DataSet.Tables["LIST_ASSET_CODE"], "CODE_SHORT", "CODE_SHORT", ComboComType.NameOnly);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("AC_A3_CODE"), this.DataObject.DataSet.Tables["LIST_ORGANIZATION"], "CODE_SHORT", "NAME_ENGLISH", ComboComType.NameOnly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ASSET_TYPE"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ASSET_COLOR"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ASSET_SERIAL"), true, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("COND_CODE"), this.DataObject.DataSet.Tables["LIST_CONDI_NEW"], "CODE_SHORT", "COND_CODE", ComboComType.NameOnly);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("ASSET_QTY"), 2);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ATS_NOTE"), true, true);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("RECEIVE_DATE"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("RETURN_DATE"), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ATS_REMARK"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("NEW_MANAGER_NO"), true, true);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("CONFIRM_DATE"), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("STATUS"), true, true);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("ASSET_VALUE"), 2);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("USER_ID"), true, true);
            // Shows the update stamp as day, month and year followed by a 24-hour time.
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("DATE_UPDATE"), "dd/MM/yyyy HH:mm");


            this.grid.BindData();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The context menu is attached before base.LoadLayout runs, so the base layout code
            // already sees it on the grid.
            this.grid.ContextMenuStrip = this.ctxMenuGrid;
            base.LoadLayout(ftsmain);
            this.ToolBar.SaveCloseVisible = BarItemVisibility.Never;
            this.ToolBar.CopyVisible = BarItemVisibility.Never;
            this.ToolBar.PrintVisible = BarItemVisibility.Never;
            this.ShowContextMenu = false;
            // Audit columns are made read-only after the base layout is applied. Both columns must
            // exist in the view, because the indexer result is used without a check.
            this.grid.ViewGrid.Columns["USER_ID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["DATE_UPDATE"].OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// Resolves the list form type for a dictionary table through the shared resolver and
        /// rethrows any failure to the caller.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            try
            {
                return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Resolves the edit-detail form type through the HRM resolver. Errors are rethrown, just
        /// as in GetFrmDicList.
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            try
            {
                return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // Only MANAGER_NO gets a lookup; every other column falls through and does
                // nothing.
                if (ncol.FieldName.ToUpper().Equals("MANAGER_NO"))
                {
                    // The row's current MANAGER_NAME, converted by ConvertStringVNtoEN, becomes a
                    // second filter on CODE_SHORT.
                    string strAsset_Org_Last = this.grid.GetValue(nrow, "MANAGER_NAME").ToString();
                    strAsset_Org_Last = Functions.ConvertStringVNtoEN(strAsset_Org_Last);
                    string strFilter = textbox.EditValue.ToString().Trim();
                    // The lookup runs only if the typed text is longer than 10 characters or the
                    // row already has a name. Example: a 10-character code in a row with no name
                    // shows the info message and does no lookup.
                    if (strFilter.Length > 10 || strAsset_Org_Last.Length > 0)
                    {
                        string strCodition = string.Empty;
                        // "NULL" in any case matches every employee. Text longer than 9 characters
                        // matches CODE_SHORT exactly. Anything else gives "1 = 2", which matches
                        // nothing. Single quotes are doubled so the value stays inside the SQL
                        // literal.
                        if (strFilter.ToUpper().Equals("NULL"))
                        {
                            strCodition = "1 = 1";
                        }
                        else if (strFilter.Length > 9)
                        {
                            strCodition = string.Format("CODE_SHORT = '{0}'", strFilter.Replace("'", "''"));
                        }
                        else
                        {
                            strCodition = "1 = 2";
                        }
                        if (strAsset_Org_Last.Length > 0)
                        {
                            strCodition = strCodition + " AND CODE_SHORT = '" + strAsset_Org_Last.Replace("'", "''") + "'";
                        }
                        // The two arrays pair up by index: each employee column on the left fills
                        // the grid column at the same position on the right. Only COM_ADD changes
                        // name, becoming COMPANY; the others keep their names.
                        this.ProcessLookupColumn(

                            sendgrid, textbox,
                            "LIST_EMPLOYEE",
                            strCodition,
                            nrow,
                            ncol,
                            new string[] {
                                "COM_ADD", //0
                                "MANAGER_NO",//1
                                "MANAGER_NAME",//2
                                "COND_CODE",//3
                                "MANAGER_POSITION",//4
                                "MANAGER_MOBILE_NO",//5
                                "MANAGER_EMAIL",//6
                                "MANAGER_PHONE",//7
                                "STAFF_PHONE",//8
                                "STAFF_EMAIL",//9
                            },
                            new string[] {
                                "COMPANY",//0
                                "MANAGER_NO",//1
                                "MANAGER_NAME",//2
                                "COND_CODE",//3
                                "MANAGER_POSITION",//4
                                "MANAGER_MOBILE_NO",//5
                                "MANAGER_EMAIL",//6
                                "MANAGER_PHONE",//7
                                "STAFF_PHONE",//8
                                "STAFF_EMAIL",//9
                            });
                        // Called after the lookup has filled the row, in this order: load first,
                        // then apply to the row the lookup just edited.
                        this.HrAssetTransfer.Load_Asset_Org_Last();
                        this.HrAssetTransfer.Set_Asset_Org_Last(this.grid.ViewGrid.GetDataRow(nrow));
                    }
                    else
                    {
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FTSPC", "FTSPC_CHECK_IF"));
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void PrintRecord()
        {

            // Opens the print form modally with the shared business object and its table name.
            FrmHr_Assets_Transfer_V3_Print frmprint = new FrmHr_Assets_Transfer_V3_Print(
                GARRERIAMain, this.HrAssetTransfer, this.HrAssetTransfer.TableName);
            frmprint.ShowDialog();

        }
        #endregion OVERRIDES

        #region PRIVATE METHOD 

        private void menuInputItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The focused row and the selection are captured before any dialog opens, so the
                // Lookup branch can restore the focus afterwards.
                int i_Focus = grid.ViewGrid.FocusedRowHandle;
                int[] intSelectedRows = grid.ViewGrid.GetSelectedRows();
                string strManagerNo = "";
                string strManagerName = "";
                string strCurrentColumnName = grid.CurrentColumnName;
                // Reads AllowEdit for the current column before the switch, so both menu items
                // depend on a current column being found in the view.
                bool allowEdit = grid.ViewGrid.Columns[strCurrentColumnName].OptionsColumn.AllowEdit;



                // A negative handle, such as no row or a group row, leaves the manager number
                // empty, and Lookup then does nothing.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    strManagerNo = grid.ViewGrid.GetFocusedRowCellValue("MANAGER_NO").ToString();
                    strManagerName = grid.ViewGrid.GetFocusedRowCellValue("MANAGER_NAME").ToString();
                }



                // Both context menu items use this handler and are told apart by their control
                // Name.
                string strMenuName = ((ToolStripMenuItem)sender).Name;
                switch (strMenuName)
                {
                    case "menuRefreshSelect":

                        if (!strManagerNo.Equals(string.Empty))
                        {
                            // Opens the list form filtered to the focused manager, with quotes
                            // doubled inside the WHERE literal. The title gets the manager number
                            // and name while the dialog is open and is put back afterwards.
                            FrmHr_Assets_Transfer_V3_List ListTab = new FrmHr_Assets_Transfer_V3_List(GARRERIAMain, "WHERE MANAGER_NO='" + strManagerNo.Replace("'", "''") + "'", false);
                            string _textForm = ListTab.Text;
                            ListTab.Text = string.Concat(_textForm,
                                " | ManagerNo : ", strManagerNo,
                                " & ManagerName : ", strManagerName
                                );
                            if (ListTab.ShowDialog() == DialogResult.Cancel)
                            {
                                // When the list dialog is cancelled, the grid focus returns to the
                                // row that was focused before it opened.
                                grid.ViewGrid.FocusedRowHandle = i_Focus;
                            }
                            ListTab.Text = _textForm;
                        }

                        break;
                    case "menuInputItem":
                        if (allowEdit)
                        {
                            // Image combo columns are skipped, because a single typed value cannot
                            // stand in for their coded items.
                            if (!grid.ViewGrid.Columns[strCurrentColumnName].ColumnEdit.EditorTypeName.ToString().Equals("RepositoryItemImageComboBox"))
                            {
                                if (intSelectedRows.Length > 0)
                                {
                                    ArrayList al = new ArrayList();
                                    // Selected handles are first turned into DataRows and held in
                                    // a list. That keeps the targets fixed while edits change the
                                    // grid, and any negative group-row handles are dropped.
                                    for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                                    {
                                        if (intSelectedRows[i] >= 0)
                                        {
                                            al.Add(grid.ViewGrid.GetDataRow(intSelectedRows[i]));
                                        }
                                    }
                                    GridColumn colInput = grid.ViewGrid.Columns[strCurrentColumnName];
                                    FrmAdd_Value_Column_Pr frmvalue = new FrmAdd_Value_Column_Pr(this.GARRERIAMain, colInput);
                                    DialogResult dlgResult = frmvalue.ShowDialog();
                                    if (frmvalue.DialogResult == DialogResult.OK)
                                    {
                                        try
                                        {
                                            this.grid.ViewGrid.BeginUpdate();
                                            for (int i = 0; i < al.Count; i++)
                                            {
                                                DataRow drCurrent = (DataRow)al[i];
                                                // A positive percent raises each row's value by that
                                                // fraction, so 200 with 0.1 becomes 220. A percent
                                                // of zero or less writes the fixed value into the
                                                // column instead.
                                                if (frmvalue.value_percent > 0)
                                                {
                                                    drCurrent[strCurrentColumnName] = Convert.ToDecimal(drCurrent[strCurrentColumnName]) + Convert.ToDecimal(drCurrent[strCurrentColumnName]) * frmvalue.value_percent;
                                                }
                                                else
                                                {
                                                    drCurrent[strCurrentColumnName] = frmvalue.value;
                                                }
                                                // Each row is committed before Change_row_org runs,
                                                // so that method sees the new organization code.
                                                drCurrent.EndEdit();
                                                // Changing an organization column also passes the
                                                // new code to Change_row_org for that row.
                                                if (strCurrentColumnName.Equals("AC_A2_CODE") || strCurrentColumnName.Equals("AC_A3_CODE"))
                                                {
                                                    HrAssetTransfer.Change_row_org(drCurrent, frmvalue.value.ToString(), strCurrentColumnName);
                                                }
                                            }
                                        }
                                        finally
                                        {
                                            // EndUpdate sits in finally, so the grid redraws even
                                            // if a conversion fails partway through the rows.
                                            this.grid.ViewGrid.EndUpdate();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Shown when the current column is not editable.
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FTSPC", "FTSPC_COL_COMBOTEXT"));
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies the header manager number into the business object when the field loses focus. A
        /// null value leaves the previous value in place.
        /// </summary>
        private void Manager_No_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.Manager_No.Textbox.EditValue != null)
                {
                    this.HrAssetTransfer.Manager_No = this.Manager_No.Textbox.EditValue.ToString();
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Both null and DBNull are skipped, so clearing the date does not overwrite the stored
        /// handover date.
        /// </summary>
        private void Handover_Date_DateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Handover_Date.DateTime.EditValue != null)
                {
                    if (this.Handover_Date.DateTime.EditValue != DBNull.Value)
                    {
                        HrAssetTransfer.Handover_Date = Convert.ToDateTime(this.Handover_Date.DateTime.EditValue);
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Declaration number follows the same leave-to-copy pattern as the manager number field.
        /// </summary>
        private void Declaration_No_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.Declaration_No.Textbox.EditValue != null)
                {
                    this.HrAssetTransfer.Declaration_No = this.Declaration_No.Textbox.EditValue.ToString();
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region " Windows Form Designer generated code "

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only on an explicit Dispose, and base cleanup always
			// runs afterwards.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion 
	}
}
