/*
 * Shows and edits item lines held by a Pr_Item_Input_Htl data object in a DevExpress grid, for a
 * date range taken from a report-period combo or two date editors. The constructor creates the
 * data object through its first LoadData call. Later LoadData calls load rows using the work day,
 * the range and the ParaSQL filter values that SearchData, the combo handler and LoadParameter
 * keep in the form's date fields. The Update button fetches one table per organisation row and day
 * through GetDataTableFtpHtl, matches each line against mapping rules and adds rows to the data
 * object. The download button writes the same tables to Excel files through OpenXML, and a further
 * button calls UpdateDataToSAP after a confirmation.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.PR_ITEM;
using System.Diagnostics;
using System.IO;
using DevExpress.XtraGrid.Views.Grid;


namespace GARRERIA.HRMUI.PR_ITEM
{
    /// <summary>
    /// Builds on FrmDataEditList, whose DataObject, grid and layout members this form relies on;
    /// once LoadData has run, DataObject and mObjectHtlData refer to the same object.
    /// </summary>
    public class FrmPr_Item_Input_Htl_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to DataObject, assigned on the first LoadData call. Every handler that
        /// reads dates or fetches tables dereferences it, so those handlers need that first call to
        /// have run, which the ftsmain constructor does.
        /// </summary>
        Pr_Item_Input_Htl mObjectHtlData;
		#region controls
		private GARRERIA.Base.Controls.GARRERIADateCom GARRERIADateCom2;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenuStrip mnuContextMenu; 
		private System.Windows.Forms.ToolStripMenuItem mnuViewAdd;
		private System.Windows.Forms.ToolStripMenuItem mnuViewDel;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private GARRERIA.Base.Controls.GARRERIADateCom GARRERIADateComS; 
		private GARRERIA.Base.Controls.GARRERIAButton btnSearch;
		private GARRERIA.Base.Controls.GARRERIASingleComboCom cboTimeKeepingType_Sch;
        private GARRERIA.Base.Controls.GARRERIAButton mnuCalcAll;
        private GARRERIA.Base.Controls.GARRERIAButton btnBackward;
        private GARRERIA.Base.Controls.GARRERIAButton btnUpdate;
        private GARRERIA.Base.Controls.GARRERIAButton btnSaveSystem;

        #endregion

        #region variable


        /// <summary>
        /// Work day passed to the data object as DateWork and to ParaSQL as DAY_WORK; it is
        /// separate from the mDay_Start..mDay_End range, and SearchData copies it back from
        /// DateWork.
        /// </summary>
        private DateTime mDayStart = DateTime.Today;
        /// <summary>
        /// Sent as TimeKeepingType and as the TIME_KEEPING_TYPE filter; in this form it is only
        /// ever set to the empty default.
        /// </summary>
        private string mPrType_F = string.Empty;
        private string mProduct_F = string.Empty;

        private const string mkPrType_Fabric = "FABRIC";
        private const string mkPrType_Leater = "LEATHER";
        private const string mkPrType_PVC = "PVC";
        /// <summary>
        /// Standard .NET numeric format with group separators and no decimals, so 1234.6 is shown
        /// as 1,235 under an en-US culture.
        /// </summary>
        private const string LongFormat0 = "N0";

        /// <summary>
        /// Public fields holding the inclusive date range used for the ParaSQL filter and for the
        /// day loops in the Update and download handlers.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;
        public DateTime mDay_End = DateTime.Today;

        #endregion
        /// <summary>
        /// Designer constructor: it builds the controls but never calls LoadData, so mObjectHtlData
        /// stays null on a form built this way.
        /// </summary>
        public FrmPr_Item_Input_Htl_EditList()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Order matters. The controls must exist before the date editors are set, LoadCboKind
		/// fills the period combo, and LoadData must run before ConfigGrid and LoadLayout because
		/// its first call is what creates DataObject. At the end both editors are set back to
		/// today, so the form opens showing today as start and end.
		/// </summary>
		public FrmPr_Item_Input_Htl_EditList(GARRERIAMain ftsmain):base(ftsmain)
		{
            mDayStart = DateTime.Today;
            mPrType_F = string.Empty;
            mProduct_F = string.Empty;
            mDay_Start = DateTime.Today;
            mDay_End = DateTime.Today;
            InitializeComponent();
            GARRERIADateComS.DateTime.EditValue = mDay_Start;
            GARRERIADateCom2.DateTime.EditValue = mDay_End;
            LoadCboKind(mDay_Start, mDay_End);
            LoadData();

            // A config value of 0 turns the footer text off; any other value turns it on.
            ShowTextFooter = msysConfig.GetFieldValue(keyconfig.ShowtextFooter).ToInt() != 0;
            ConfigGrid();
			LoadLayout();
            GARRERIADateComS.DateTime.EditValue = DateTime.Today;
            GARRERIADateCom2.DateTime.EditValue = DateTime.Today;
        }


        /// <summary>
        /// Set tên cột
        /// </summary>
        public override void BindGrid()
        {
            // The grid is rebuilt from DataObject's data set and table. Each column then gets its
            // editor kind: text columns take the multi-language and note flags from config, date
            // columns a date editor, quantity columns the N0 format and flag columns a check box.
            // BindData runs only after every column has been configured.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            //Set lại tên column trên grid
            grid.SetTextColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.PR_TYPE)
                                , IsNote(SysConfigFile.GARRERIAForm_Muti_Language_Key), IsNote(SysConfigFile.GARRERIAForm_Note_Key)
                                );
            grid.SetTextColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.PR_DETAIL)
                                , IsNote(SysConfigFile.GARRERIAForm_Muti_Language_Key), IsNote(SysConfigFile.GARRERIAForm_Note_Key)
                                );
            grid.SetTextColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.RSTOP)
                                , IsNote(SysConfigFile.GARRERIAForm_Muti_Language_Key), IsNote(SysConfigFile.GARRERIAForm_Note_Key)
                                );
            grid.SetDateColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.DATE_WORK));
            grid.SetTextColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.CIG_ID)
                                , IsNote(SysConfigFile.GARRERIAForm_Muti_Language_Key), IsNote(SysConfigFile.GARRERIAForm_Note_Key)
                                );
            grid.SetTextColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.CHECK_MATERIALS)
                                , IsNote(SysConfigFile.GARRERIAForm_Muti_Language_Key), IsNote(SysConfigFile.GARRERIAForm_Note_Key)
                                );
            grid.SetTextColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.CHECK_BOM)
                                , IsNote(SysConfigFile.GARRERIAForm_Muti_Language_Key), IsNote(SysConfigFile.GARRERIAForm_Note_Key)
                                );
            grid.SetTextColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.CONTENT)
                                , IsNote(SysConfigFile.GARRERIAForm_Muti_Language_Key), IsNote(SysConfigFile.GARRERIAForm_Note_Key)
                                );
            grid.SetDateColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.PR_SEND_DATE));
            grid.SetDateColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.P_MX_DATE));

            grid.SetDateColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.PR_REQUEST_DATE));
            grid.SetTextColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.REQ_ID)
                                , IsNote(SysConfigFile.GARRERIAForm_Muti_Language_Key), IsNote(SysConfigFile.GARRERIAForm_Note_Key)
                                );
            grid.SetTextColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.REQ_NOTES)
                                , IsNote(SysConfigFile.GARRERIAForm_Muti_Language_Key), IsNote(SysConfigFile.GARRERIAForm_Note_Key)
                                );
            grid.SetNumberColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.BOM_ITEM_UNIT), LongFormat0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.PR_ITEM_INV_QTY), LongFormat0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.BOOKED_QTY), LongFormat0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.PR_QUANTITY), LongFormat0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.YCM_SJ), LongFormat0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.YCM_PR), LongFormat0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.YCM_DIFF), LongFormat0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.YCM_STOCK), LongFormat0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.XQM_SJ), LongFormat0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.XQM_PR), LongFormat0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.XQM_DIFF), LongFormat0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.XQM_STOCK), LongFormat0);
            grid.SetTextColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.SAP_BATCH_NO)
                                , IsNote(SysConfigFile.GARRERIAForm_Muti_Language_Key), IsNote(SysConfigFile.GARRERIAForm_Note_Key)
                                );
            grid.SetTextColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.SAP_DOCUMENT)
                                , IsNote(SysConfigFile.GARRERIAForm_Muti_Language_Key), IsNote(SysConfigFile.GARRERIAForm_Note_Key)
                                );

            // These flag columns hold 0/1 values that the RowCellStyle handler also colours.
            grid.SetCheckColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.CHECK_GOLD));
            grid.SetCheckColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.CHECK_ZB));
            grid.SetCheckColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.SENT_TO_SAP));
            grid.SetCheckColumn(DataObject.GetFieldInfo(clsHTL_PR_ITEM_INPUT_HTL.HINH_THUC_NHAP));

            
            // The style handler is attached after binding; it then runs for each visible cell as
            // the grid paints.
            grid.BindData();

            ((GridView)grid.ViewGrid).RowCellStyle += FrmPr_Item_Input_Htl_EditList_RowCellStyle;
        }

        /// <summary>
        /// Wired to both context-menu items rather than to a grid event, so sender is one of those
        /// ToolStripMenuItems. Without a focused data row it does nothing, and only the mnuViewDel
        /// item leads on to ShowAdd_Fast. Errors from either branch are shown as message boxes.
        /// </summary>
        private void ViewGrid_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A negative handle means no data row has focus, such as a group row or an empty
                // grid, so there is nothing to act on.
                if (((GridView)grid.ViewGrid).FocusedRowHandle < 0)
                    return;

                int rowIndex = ((GridView)grid.ViewGrid).FocusedRowHandle;
                string curColumn = grid.CurrentColumnName;
                bool barAllowEdit = ((GridView)grid.ViewGrid).Columns[curColumn].OptionsColumn.AllowEdit;
                // A null cell value makes ToString throw; the general catch below then shows the
                // message.
                string prItemID = ((GridView)grid.ViewGrid).GetFocusedRowCellValue(clsHTL_PR_ITEM_INPUT_HTL.PR_ITEM_ID).ToString();
                if (((ToolStripMenuItem)sender).Name == mnuViewDel.Name)
                {
                    ShowAdd_Fast();
                }
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMessageBox.ShowErrorMessage(fex.Message);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Paints 0/1 flag cells: CHECK_GOLD and CHECK_ZB green, HINH_THUC_NHAP red, and any other
        /// column whose name starts with the CHECK prefix blue, each only when the value converts
        /// to 1. The first matching branch wins, so the two green columns stay green even if their
        /// names also carry the prefix. A value Convert.ToInt32 rejects, such as DBNull, goes to
        /// ExceptionManager and the cell keeps its default look.
        /// </summary>
        private void FrmPr_Item_Input_Htl_EditList_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles are not data rows, so they have no flag values to colour.
                if (e.RowHandle < 0)
                    return;

                if(
                    e.Column.FieldName == @clsHTL_PR_ITEM_INPUT_HTL.CHECK_GOLD ||
                    e.Column.FieldName == @clsHTL_PR_ITEM_INPUT_HTL.CHECK_ZB
                    )
                {
                    // Convert.ToInt32 accepts numbers and booleans alike, so a true flag counts as
                    // 1.
                    if (Convert.ToInt32(e.CellValue) == 1)
                    {
                        e.Appearance.BackColor = Color.Green;
                        // Besides the paint colour, the column name, the cell's display text and
                        // the colour are also passed to the grid's AddListItemCellColor.
                        grid.AddListItemCellColor(e.Column.FieldName, ((GridView)grid.ViewGrid).GetRowCellDisplayText(e.RowHandle, (e.Column.FieldName)).ToString(), Color.Green);
                    }
                }
                else if(
                        e.Column.FieldName == clsHTL_PR_ITEM_INPUT_HTL.HINH_THUC_NHAP

                    )
                {
                    if (Convert.ToInt32(e.CellValue) == 1)
                    {
                        e.Appearance.BackColor = Color.Red;
                        grid.AddListItemCellColor(e.Column.FieldName, ((GridView)grid.ViewGrid).GetRowCellDisplayText(e.RowHandle, (e.Column.FieldName)).ToString(), Color.Red);
                    }
                }
                else if(e.Column.FieldName.StartsWith(clsHTL_PR_ITEM_INPUT_HTL.CHECK))
                {
                    if (Convert.ToInt32(e.CellValue) == 1)
                    {
                        e.Appearance.BackColor = Color.Blue;
                        grid.AddListItemCellColor(e.Column.FieldName, ((GridView)grid.ViewGrid).GetRowCellDisplayText(e.RowHandle, (e.Column.FieldName)).ToString(), Color.Blue);
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Works in two phases. The first call only creates the data object, stores it in
        /// DataObject and mObjectHtlData, and returns without asking for rows. Later calls fill
        /// ParaSQL once, while FormName is still empty, with the work day, the range and the
        /// TIME_KEEPING_TYPE value, then set DateWork and TimeKeepingType and ask the object to
        /// load. After that first fill, only LoadParameter changes ParaSQL.
        /// </summary>
        public override void LoadData()
        {
            if (mObjectHtlData == null)

            {
                DataObject = new Pr_Item_Input_Htl(GARRERIAMain, true);
                mObjectHtlData = (Pr_Item_Input_Htl)DataObject; //phải ép kiểu mới dùng được 
                return;
            }

            else
            {
                if (((ObjectBase)mObjectHtlData).FormName == string.Empty)//nếu chưa có parasql thì khởi tạo lại 
                {
                    ((ObjectBase)mObjectHtlData).FormName = Name;
                    ((ObjectBase)mObjectHtlData).ParaSQL = new Hashtable();
                    ((ObjectBase)mObjectHtlData).ParaSQL.Add(clsHTL_PR_ITEM_INPUT_HTL.DAY_WORK, FormatValueSql.ValueDateTime(mDayStart.ToString(SqlDateTimeFormat), true));
                    ((ObjectBase)mObjectHtlData).ParaSQL.Add(clsHTL_PR_ITEM_INPUT_HTL.DAY_S, FormatValueSql.ValueDateTime(mDay_Start.ToString(SqlDateTimeFormat), true));
                    ((ObjectBase)mObjectHtlData).ParaSQL.Add(clsHTL_PR_ITEM_INPUT_HTL.DAY_E, FormatValueSql.ValueDateTime(mDay_End.ToString(SqlDateTimeFormat), true));
                    ((ObjectBase)mObjectHtlData).ParaSQL.Add(clsHTL_PR_ITEM_INPUT_HTL.TIME_KEEPING_TYPE, FormatValueSql.ValueDateTime(mPrType_F, true));
                }

            }

            // These two properties are set on every load, so a changed mDayStart or mPrType_F
            // reaches the object even though ParaSQL was filled earlier.
            mObjectHtlData.DateWork = mDayStart;
            mObjectHtlData.TimeKeepingType = mPrType_F;
            ((ObjectBase)mObjectHtlData).LoadData();
        }
        /// <summary>
        /// The base restores the saved layout first and the five columns are made editable
        /// afterwards, so they end up editable whatever the saved layout says.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            ((GridView)grid.ViewGrid).Columns[clsHTL_PR_ITEM_INPUT_HTL.PR_TYPE].OptionsColumn.AllowEdit = true;
            ((GridView)grid.ViewGrid).Columns[clsHTL_PR_ITEM_INPUT_HTL.ORG_TYPE].OptionsColumn.AllowEdit = true;
            ((GridView)grid.ViewGrid).Columns[clsHTL_PR_ITEM_INPUT_HTL.RSTOP].OptionsColumn.AllowEdit = true;
            ((GridView)grid.ViewGrid).Columns[clsHTL_PR_ITEM_INPUT_HTL.DATE_WORK].OptionsColumn.AllowEdit = true;
            ((GridView)grid.ViewGrid).Columns[clsHTL_PR_ITEM_INPUT_HTL.PR_SEND_DATE].OptionsColumn.AllowEdit = true;
        }
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
        }

        /// <summary>
        /// These three lookups map a table name to the form type used for its edit list, edit
        /// detail or plain list; the two edit forms come from the HRM lookup and the list form from
        /// the shared UI lookup.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Copies both editors into the data object's DayStart/DayEnd and into mDay_Start/mDay_End,
        /// takes mDayStart back from DateWork, then reloads. ParaSQL is not rewritten here, so
        /// DAY_S and DAY_E keep whatever LoadParameter or the first fill last stored. An empty
        /// editor value (null) converts to DateTime.MinValue rather than throwing; other conversion
        /// errors go to ExceptionManager.
        /// </summary>
        private void SearchData()
        {
            try
            {
                // cập nhật lại ngày 
                mObjectHtlData.DayStart = Convert.ToDateTime(GARRERIADateComS.DateTime.EditValue);
                mObjectHtlData.DayEnd = Convert.ToDateTime(GARRERIADateCom2.DateTime.EditValue);
                mDay_Start = mObjectHtlData.DayStart;
                mDay_End = mObjectHtlData.DayEnd;

                mDayStart = mObjectHtlData.DateWork;

                LoadData();

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Wired to btnSearch; all of the work happens in SearchData.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchData();
        }

        /// <summary>
        /// Load Combo TimeKeepingType
        /// </summary>
        /// <param name="pStartDay"></param>
        /// <param name="pEndDay"></param>
        private void LoadCboKind(DateTime pStartDay, DateTime pEndDay)
        {
            // Fills the combo with the periods returned by ReportPeriod.LoadReportPeriod and
            // selects the first entry; the two day arguments do not change what is loaded.
            ArrayList alTime = ReportPeriod.LoadReportPeriod(GARRERIAMain);

            cboTimeKeepingType_Sch.Set(alTime);
            cboTimeKeepingType_Sch.ComboBox.SelectedIndex = 0;

        }

        /// <summary>
        /// The selected item is cast to ReportPeriod, and its bounds go into the range fields and
        /// both editors. LoadParameter then refreshes ParaSQL. Rows are not reloaded here; they
        /// change only when Search or another action calls LoadData. Only GARRERIAException is
        /// caught, so other errors, such as a null selection, leave this handler.
        /// </summary>
        private void cboTimeKeepingType_Sch_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod sortTime = (ReportPeriod)cboTimeKeepingType_Sch.ComboBox.SelectedItem;

                mDay_Start = sortTime.DayStart;
                mDay_End = sortTime.DayEnd;
                GARRERIADateComS.DateTime.EditValue = mDay_Start;
                GARRERIADateCom2.DateTime.EditValue = mDay_End;

                LoadParameter();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Load Parameter
        /// </summary>
        private void LoadParameter()
        {
            // Rewrites the four ParaSQL keys from the current field values; the Hashtable indexer
            // adds a missing key or replaces an existing one. When ParaSQL is null, nothing
            // changes. Before the first LoadData call mObjectHtlData is null, and the resulting
            // exception is passed to ExceptionManager.
            try
            {
                if (mObjectHtlData.ParaSQL != null)
                {
                    mObjectHtlData.ParaSQL[clsHTL_PR_ITEM_INPUT_HTL.DAY_WORK] = FormatValueSql.ValueDateTime(mDayStart.ToString(SqlDateTimeFormat), true);
                    mObjectHtlData.ParaSQL[clsHTL_PR_ITEM_INPUT_HTL.DAY_S] = FormatValueSql.ValueDateTime(mDay_Start.ToString(SqlDateTimeFormat), true);
                    mObjectHtlData.ParaSQL[clsHTL_PR_ITEM_INPUT_HTL.DAY_E] = FormatValueSql.ValueDateTime(mDay_End.ToString(SqlDateTimeFormat), true);
                    mObjectHtlData.ParaSQL[clsHTL_PR_ITEM_INPUT_HTL.TIME_KEEPING_TYPE] = FormatValueSql.ValueDateTime(mPrType_F, true);
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Calls UpdateDataToSAP after a yes/no confirmation and reports success or failure from
        /// its boolean result. The wait dialog is created before the question is asked, and it is
        /// hidden and disposed on both answers. An exception from UpdateDataToSAP is shown by the
        /// general catch.
        /// </summary>
        private void mnuCalcAll_Click(object sender, EventArgs e)
        {

            try
            {
                DevExpress.Utils.WaitDialogForm f = null;
                f = new DevExpress.Utils.WaitDialogForm(clsPR_BACK_REFUND.mSendEmailWait, GARRERIAMain.ResourceManager.GetLocalizedText(clsPR_BACK_REFUND.mGetSomeHinhWaitMoi, clsPR_BACK_REFUND.mLoadingData), new Size(100, 20));
                Stopwatch sp = new Stopwatch();
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(clsHTL_PR_ITEM_INPUT_HTL.mSendToSapConfirm1, clsHTL_PR_ITEM_INPUT_HTL.mSendToSapConfirm2)) == DialogResult.Yes)
                {
                    if (mObjectHtlData.UpdateDataToSAP())
                    {
                        GARRERIAMessageBox.ShowInfoMessage(clsHTL_PR_ITEM_INPUT_HTL.mSendToSapSuccess);
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage(clsHTL_PR_ITEM_INPUT_HTL.mSendToSapFail);
                    }
                    f.Hide();
                    f.Dispose();
                    sp.Stop();
                }
                else
                {
                    if (f != null)
                    {
                        f.Hide();
                        f.Dispose();
                        sp.Stop();
                    }
                    return;
                }


            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Wired to btnBackward in InitializeComponent. It opens FrmPr_Item_Input_Htl_System
        /// modally, and the using block disposes that form once it closes.
        /// </summary>
        private void btnSaveData_Click(object sender, EventArgs e)
        {
            try
            {
                using (FrmPr_Item_Input_Htl_System fm = new FrmPr_Item_Input_Htl_System(GARRERIAMain))
                {
                    DialogResult result1 = fm.ShowDialog();

                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Wired to btnUpdate. After a confirmation it runs cUpdateNBD_PR_FCST for the chosen range
        /// and reloads. Then, for each day and each organisation row, it fetches one table and
        /// turns every line into new rows of the data object, using the mapping rows for that
        /// organisation's ECM_NO. Declining the question returns before any table is read. Rows are
        /// only added to the data object here; this method does not save them.
        /// </summary>
        private void btnChuaMapping_Click(object sender, EventArgs e)
        {


            // This first wait dialog covers only the date reads, and it is hidden again before the
            // yes/no question is shown.
            GARRERIAMain.WaitDialogShow(ResourceManager.GetLocalizedText(clsHTL_PR_ITEM_INPUT_HTL.mUpdateIMG, clsHTL_PR_ITEM_INPUT_HTL.mUpdateIMGWait), "", 0, false);

            try
            {
                // Dates are read from the editors the same way as in SearchData, so Update uses
                // the editor values even when Search was never pressed.
                mObjectHtlData.DayStart = Convert.ToDateTime(GARRERIADateComS.DateTime.EditValue);
                mObjectHtlData.DayEnd = Convert.ToDateTime(GARRERIADateCom2.DateTime.EditValue);
                mDay_Start = mObjectHtlData.DayStart;
                mDay_End = mObjectHtlData.DayEnd;
                GARRERIAMain.WaitDialogHide();
                if (GARRERIAMessageBox.ShowYesNoMessage(clsHTL_PR_ITEM_INPUT_HTL.mMappingECMLine) == DialogResult.Yes)
                {
                    GARRERIAMain.WaitDialogShow(ResourceManager.GetLocalizedText(clsHTL_PR_ITEM_INPUT_HTL.mUpdateIMG, clsHTL_PR_ITEM_INPUT_HTL.mUpdateIMGWait), "", 0, false);
                    // The range is passed as typed DateTime parameters rather than formatted text.
                    // The reload that follows makes the data object reflect the statement's
                    // changes before any new rows are added.
                    string v_Sql;
                    v_Sql = clsHTL_PR_ITEM_INPUT_HTL.cUpdateNBD_PR_FCST;
                    var v_PramObject = GARRERIAMain.DbMain.GetSqlStringCommand(v_Sql);
                    GARRERIAMain.DbMain.AddInParameter(v_PramObject, clsHTL_PR_ITEM_INPUT_HTL.cParaDayStart, DbType.DateTime, mDay_Start);
                    GARRERIAMain.DbMain.AddInParameter(v_PramObject, clsHTL_PR_ITEM_INPUT_HTL.cParaDayEnd, DbType.DateTime, mDay_End);                    
                    int sss22 = GARRERIAMain.DbMain.ExecuteNonQuery(v_PramObject);
                    // load lại dữ liệu sau khi thay đổi phương thức nhập

                    ((ObjectBase)mObjectHtlData).LoadData();
                }
                else return;
                // The org table drives the loops and the map table supplies the matching rules. An
                // empty org table stops with an error message before any day is processed.
                Dm_Org_Htl mDmOrgHtlData = new Dm_Org_Htl(GARRERIAMain, true);
                Dm_Org_Htl_Map mDmOrgHtlMapData = new Dm_Org_Htl_Map(GARRERIAMain, true);
                // Group_Att, Group_Att_EN and Group_Att_Desc are reset to empty for every file
                // line. In this method only ExtractGroup and ExtractGroupChange fill
                // Group_Att_Desc, and it decides whether a split row is added.
                string tenECM = string.Empty;
                string ecmID = string.Empty;

                string Group_Att = string.Empty;
                string Group_Att_EN = string.Empty;
                string Group_Att_Desc = string.Empty;

                DataRow newDmRow = null;
                DataTable myTable = null;
                if (((ObjectBase)mDmOrgHtlData).DataTable.Rows.Count <= 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ResourceManager.GetString(clsHTL_PR_ITEM_INPUT_HTL.m_ERR_LOKET_NODATA));
                    return;
                }

               
                // Inclusive day loop: a three-day range visits start, start+1 and start+2. If
                // start is after end, no day is processed and only the completion message appears.
                // The table for work day i is named with day i+1, so rows dated i come from the
                // next day's file.
                for (DateTime i = mDay_Start; i <= mDay_End; i = i.AddDays(1))
                {
                    DateTime nextDay = i.AddDays(1);
                    GARRERIAMain.WaitDialogSetCaption(clsHTL_PR_ITEM_INPUT_HTL.mFTPMapping + i.ToString(SqlDateFormat));
                    foreach (DataRow row in ((ObjectBase)mDmOrgHtlData).DataTable.Rows)
                    {
                        ecmID = row[Dm_Org_Htl_Map.ECM_NO].ToString();
                        // The file name is ECM_NO + separator + next day in mFileDateFormat +
                        // extension. The same name is written to FILE_NAME and forms the prefix of
                        // FILE_LINE.
                        tenECM = ecmID + clsHTL_PR_ITEM_INPUT_HTL.mFileSeparator + nextDay.ToString(clsHTL_PR_ITEM_INPUT_HTL.mFileDateFormat) + clsHTL_PR_ITEM_INPUT_HTL.mFileExtension;
                        // Line numbers restart at 1 for each file and advance for every line,
                        // mapped or not. FILE_LINE is therefore file name + separator + n, where n
                        // is the line's 1-based position in the table.
                        int lineNo = 1;

                        myTable = null;
                        try
                        {
                            // A failed fetch hides the wait dialog and leaves myTable null, so
                            // that file is skipped and the loop moves on to the next organisation.
                            myTable = mObjectHtlData.GetDataTableFtpHtl(tenECM);
                        }
                        catch (Exception)
                        {
                            GARRERIAMain.WaitDialogHide();
                        }

                        // The whole line loop sits in one try with an empty catch. An error on any
                        // line, such as a quantity Convert.ToDecimal cannot read, ends processing
                        // for the rest of that file, while rows already added are kept.
                        if (myTable != null && myTable.Rows.Count > 0)
                        {
                            try
                            {
                                string content = string.Empty;
                                // Only map rows whose ECM_NO matches this organisation are
                                // considered; the filter text is built from mFilterEcmNo, the id
                                // and mQuote.
                                DataRow[] mapRows = ((ObjectBase)mDmOrgHtlMapData).DataTable.Select(clsHTL_PR_ITEM_INPUT_HTL.mFilterEcmNo + ecmID + clsHTL_PR_ITEM_INPUT_HTL.mQuote);
                                foreach (DataRow ftpRow in myTable.Rows)
                                {
                                    Group_Att = "";
                                    Group_Att_EN = "";
                                    Group_Att_Desc = "";
                                    bool mapped = false;
                                    // The first map row that matches the line's CIG type and
                                    // passes its checks produces the row or rows and then breaks;
                                    // continue moves on to the next map row. When no map row
                                    // qualifies, the line falls through to the unmapped case
                                    // below.
                                    foreach (DataRow mapRow in mapRows)
                                    {
                                        string cigType = mapRow[Dm_Org_Htl_Map.CIG_TYPE].ToString();
                                        if (cigType != ftpRow[Pr_Item_Input_Htl.COLUMN_CIG].ToString())
                                            continue;

                                        string material = ftpRow[Pr_Item_Input_Htl.COLUMN_MATERIAL].ToString();
                                        string regexCode = mapRow[Dm_Org_Htl_Map.REGEX_CODE].ToString();
                                        string contentPattern = mapRow[Dm_Org_Htl_Map.CONTENT_PATTERN].ToString();
                                        string groupPattern = mapRow[Dm_Org_Htl_Map.GROUP_PATTERN].ToString();

                                        // Types A and B share the material-list path; any other
                                        // CIG type takes the generic branch further down.
                                        if (cigType == clsHTL_PR_ITEM_INPUT_HTL.mCigTypeA || cigType == clsHTL_PR_ITEM_INPUT_HTL.mCigTypeB)
                                        {
                                            bool isTypeB = cigType == clsHTL_PR_ITEM_INPUT_HTL.mCigTypeB;
                                            // Direct B rule: one row under the map's CIG_ID, with
                                            // CHECK_LIST 1 and HINH_THUC_NHAP 0 when the material
                                            // matches regexCode, or 1 when it does not. This rule
                                            // is accepted whatever the regex result, and no
                                            // material-list or split handling applies.
                                            if (isTypeB && Convert.ToBoolean(mapRow[Dm_Org_Htl_Map.IS_DIRECT]))
                                            {
                                                mapped = true;
                                                newDmRow = ((ObjectBase)mObjectHtlData).AddNew();
                                                newDmRow = UpdateCodeLineProcessGroup(newDmRow, ftpRow);
                                                newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CIG_ID] = mapRow[Dm_Org_Htl_Map.CIG_ID].ToString();
                                                newDmRow[clsHTL_PR_ITEM_INPUT_HTL.DATE_WORK] = i;
                                                newDmRow[clsHTL_PR_ITEM_INPUT_HTL.FILE_NAME] = tenECM;
                                                newDmRow[clsHTL_PR_ITEM_INPUT_HTL.FILE_LINE] = tenECM + clsHTL_PR_ITEM_INPUT_HTL.mFileSeparator + lineNo.ToString();
                                                if (string.IsNullOrEmpty(contentPattern))
                                                    newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CONTENT] = ftpRow[Pr_Item_Input_Htl.COLUMN_CONTENT];
                                                else
                                                    newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CONTENT] = Pr_Item_Input_Htl.ExtractBetweenPatternSmart(ftpRow[Pr_Item_Input_Htl.COLUMN_CONTENT].ToString(), contentPattern);
                                                newDmRow[clsHTL_PR_ITEM_INPUT_HTL.MATERIALS] = ftpRow[Pr_Item_Input_Htl.COLUMN_MATERIAL];
                                                newDmRow[clsHTL_PR_ITEM_INPUT_HTL.GROUP_ATT] = Group_Att;
                                                newDmRow[clsHTL_PR_ITEM_INPUT_HTL.GROUP_ATT_EN] = Group_Att_EN;
                                                newDmRow[clsHTL_PR_ITEM_INPUT_HTL.HINH_THUC_NHAP] = Pr_Item_Input_Htl.CheckRegex(material, regexCode) ? 0 : 1;
                                                newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CHECK_LIST] = 1;
                                                break;
                                            }

                                            // Non-direct B rules need a regexCode match on the
                                            // material. A rules always, and B rules only when the
                                            // map lists materials, must also pass the list test.
                                            // TryParseMaterialsEX3 gives a material type, which
                                            // selects a key built from style, from style and
                                            // colour, or from colour alone, and that key must
                                            // equal one entry of the list. For mMaterialType2 the
                                            // key is mRegexStart + style + mRegexMiddle + colour +
                                            // mRegexEnd.
                                            string materials = mapRow[Dm_Org_Htl_Map.MATERIALS].ToString();
                                            if (isTypeB && !Pr_Item_Input_Htl.CheckRegex(material, regexCode))
                                                continue;

                                            // A B rule with an empty MATERIALS list skips the list
                                            // test and is accepted on the regex match alone. An A
                                            // rule with an empty list never produces a row,
                                            // because UpdateRegexCode returns false for an empty
                                            // list.
                                            if (!isTypeB || !string.IsNullOrEmpty(materials))
                                            {
                                                string materialType = string.Empty;
                                                if (!Pr_Item_Input_Htl.TryParseMaterialsEX3(materials, out materialType))
                                                    continue;

                                                string regexContent = string.Empty;
                                                if (materialType == clsHTL_PR_ITEM_INPUT_HTL.mMaterialType1)
                                                {
                                                    regexContent = clsHTL_PR_ITEM_INPUT_HTL.mRegexStart + ftpRow[Pr_Item_Input_Htl.COLUMN_STYLE].ToString() + clsHTL_PR_ITEM_INPUT_HTL.mRegexEndStyle;
                                                }
                                                else if (materialType == clsHTL_PR_ITEM_INPUT_HTL.mMaterialType2)
                                                {
                                                    regexContent = clsHTL_PR_ITEM_INPUT_HTL.mRegexStart + ftpRow[Pr_Item_Input_Htl.COLUMN_STYLE].ToString() + clsHTL_PR_ITEM_INPUT_HTL.mRegexMiddle + ftpRow[Pr_Item_Input_Htl.COLUMN_COLOR].ToString() + clsHTL_PR_ITEM_INPUT_HTL.mRegexEnd;
                                                }
                                                else if (materialType == clsHTL_PR_ITEM_INPUT_HTL.mMaterialType3)
                                                {
                                                    regexContent = clsHTL_PR_ITEM_INPUT_HTL.mRegexStartColor + ftpRow[Pr_Item_Input_Htl.COLUMN_COLOR].ToString() + clsHTL_PR_ITEM_INPUT_HTL.mRegexEnd;
                                                }
                                                else
                                                {
                                                    continue;
                                                }

                                                // UpdateRegexCode compares whole entries, not
                                                // patterns, so only an exact string match of the
                                                // built key accepts this map row.
                                                if (!UpdateRegexCode(regexContent, materials))
                                                    continue;
                                            }

                                            // Fields shared by A and B rows: the map's CIG_ID
                                            // replaces the file's CIG that
                                            // UpdateCodeLineProcessGroup copied, then the work
                                            // date, file name and file line are set.
                                            mapped = true;
                                            newDmRow = ((ObjectBase)mObjectHtlData).AddNew();
                                            newDmRow = UpdateCodeLineProcessGroup(newDmRow, ftpRow);
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CIG_ID] = mapRow[Dm_Org_Htl_Map.CIG_ID].ToString();
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.DATE_WORK] = i;
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.FILE_NAME] = tenECM;
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.FILE_LINE] = tenECM + clsHTL_PR_ITEM_INPUT_HTL.mFileSeparator + lineNo.ToString();

                                            // A rows keep the raw material and take HINH_THUC_NHAP
                                            // from the regexCode check; CHECK_LIST is not set
                                            // here.
                                            if (!isTypeB)
                                            {
                                                if (string.IsNullOrEmpty(contentPattern))
                                                    newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CONTENT] = ftpRow[Pr_Item_Input_Htl.COLUMN_CONTENT];
                                                else
                                                    newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CONTENT] = Pr_Item_Input_Htl.ExtractBetweenPatternSmart(ftpRow[Pr_Item_Input_Htl.COLUMN_CONTENT].ToString(), contentPattern);
                                                newDmRow[clsHTL_PR_ITEM_INPUT_HTL.MATERIALS] = ftpRow[Pr_Item_Input_Htl.COLUMN_MATERIAL];
                                                newDmRow[clsHTL_PR_ITEM_INPUT_HTL.GROUP_ATT] = Group_Att;
                                                newDmRow[clsHTL_PR_ITEM_INPUT_HTL.GROUP_ATT_EN] = Group_Att_EN;
                                                newDmRow[clsHTL_PR_ITEM_INPUT_HTL.HINH_THUC_NHAP] = Pr_Item_Input_Htl.CheckRegex(material, regexCode) ? 0 : 1;
                                                break;
                                            }

                                            // B rows: CONTENT is the whole source text or, when a
                                            // content pattern is set, the part
                                            // ExtractBetweenPatternSmart returns. MATERIALS is the
                                            // raw material or the ExtractGroup result, and
                                            // ExtractGroup also fills Group_Att_Desc. Both
                                            // HINH_THUC_NHAP and CHECK_LIST are set to 0.
                                            if (string.IsNullOrEmpty(contentPattern))
                                                content = ftpRow[Pr_Item_Input_Htl.COLUMN_CONTENT].ToString();
                                            else
                                                content = Pr_Item_Input_Htl.ExtractBetweenPatternSmart(ftpRow[Pr_Item_Input_Htl.COLUMN_CONTENT].ToString(), contentPattern);
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CONTENT] = content;
                                            if (string.IsNullOrEmpty(groupPattern))
                                                newDmRow[clsHTL_PR_ITEM_INPUT_HTL.MATERIALS] = ftpRow[Pr_Item_Input_Htl.COLUMN_MATERIAL];
                                            else
                                                newDmRow[clsHTL_PR_ITEM_INPUT_HTL.MATERIALS] = Pr_Item_Input_Htl.ExtractGroup(material, groupPattern, out Group_Att_Desc);
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.GROUP_ATT] = Group_Att;
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.GROUP_ATT_EN] = Group_Att_EN;
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.GROUP_ATT_DESC] = Group_Att_Desc;
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.HINH_THUC_NHAP] = 0;
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CHECK_LIST] = 0;

                                            // A second, split row is added only when IS_SPLIT is
                                            // set, CIG_ID_SPLIT is non-empty and ExtractGroup gave
                                            // a description. Without a group pattern the
                                            // description stays empty, so no split row is added.
                                            if (!Convert.ToBoolean(mapRow[Dm_Org_Htl_Map.IS_SPLIT]) || string.IsNullOrEmpty(mapRow[Dm_Org_Htl_Map.CIG_ID_SPLIT].ToString()) || string.IsNullOrEmpty(Group_Att_Desc))
                                                break;

                                            // Split row: the same line and content under
                                            // CIG_ID_SPLIT, with MATERIALS set to mGroupPrefix +
                                            // the description. Both rows carry the same FILE_LINE,
                                            // so one source line can yield two rows.
                                            newDmRow = ((ObjectBase)mObjectHtlData).AddNew();
                                            newDmRow = UpdateCodeLineProcessGroup(newDmRow, ftpRow);
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CIG_ID] = mapRow[Dm_Org_Htl_Map.CIG_ID_SPLIT].ToString();
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.DATE_WORK] = i;
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.FILE_NAME] = tenECM;
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.FILE_LINE] = tenECM + clsHTL_PR_ITEM_INPUT_HTL.mFileSeparator + lineNo.ToString();
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CONTENT] = content;
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.MATERIALS] = clsHTL_PR_ITEM_INPUT_HTL.mGroupPrefix + Group_Att_Desc;
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.GROUP_ATT_DESC] = Group_Att_Desc;
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.HINH_THUC_NHAP] = 0;
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CHECK_LIST] = 0;
                                            break;
                                        }

                                        // Generic rule for other CIG types: CHECK_LIST follows the
                                        // map's IS_DIRECT flag, HINH_THUC_NHAP follows the
                                        // regexCode check, and MATERIALS comes from
                                        // ExtractGroupChange when a group pattern is set.
                                        mapped = true;
                                        newDmRow = ((ObjectBase)mObjectHtlData).AddNew();
                                        newDmRow = UpdateCodeLineProcessGroup(newDmRow, ftpRow);
                                        newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CIG_ID] = mapRow[Dm_Org_Htl_Map.CIG_ID].ToString();
                                        newDmRow[clsHTL_PR_ITEM_INPUT_HTL.DATE_WORK] = i;
                                        newDmRow[clsHTL_PR_ITEM_INPUT_HTL.FILE_NAME] = tenECM;
                                        newDmRow[clsHTL_PR_ITEM_INPUT_HTL.FILE_LINE] = tenECM + clsHTL_PR_ITEM_INPUT_HTL.mFileSeparator + lineNo.ToString();
                                        if (string.IsNullOrEmpty(contentPattern))
                                            content = ftpRow[Pr_Item_Input_Htl.COLUMN_CONTENT].ToString();
                                        else
                                            content = Pr_Item_Input_Htl.ExtractBetweenPatternSmart(ftpRow[Pr_Item_Input_Htl.COLUMN_CONTENT].ToString(), contentPattern);
                                        newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CONTENT] = content;
                                        if (string.IsNullOrEmpty(groupPattern))
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.MATERIALS] = ftpRow[Pr_Item_Input_Htl.COLUMN_MATERIAL];
                                        else
                                            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.MATERIALS] = Pr_Item_Input_Htl.ExtractGroupChange(material, groupPattern, out Group_Att_Desc);
                                        newDmRow[clsHTL_PR_ITEM_INPUT_HTL.GROUP_ATT] = Group_Att;
                                        newDmRow[clsHTL_PR_ITEM_INPUT_HTL.GROUP_ATT_EN] = Group_Att_EN;
                                        newDmRow[clsHTL_PR_ITEM_INPUT_HTL.GROUP_ATT_DESC] = Group_Att_Desc;
                                        bool regexMatched = Pr_Item_Input_Htl.CheckRegex(material, regexCode);
                                        newDmRow[clsHTL_PR_ITEM_INPUT_HTL.HINH_THUC_NHAP] = regexMatched ? 0 : 1;
                                        newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CHECK_LIST] = Convert.ToBoolean(mapRow[Dm_Org_Htl_Map.IS_DIRECT]) ? 1 : 0;

                                        // Unlike the B branch, a split here also needs the
                                        // regexCode match. The & evaluates both operands, but for
                                        // two booleans it gives the same result as &&.
                                        if (!(Convert.ToBoolean(mapRow[Dm_Org_Htl_Map.IS_SPLIT]) & regexMatched) || string.IsNullOrEmpty(Group_Att_Desc) || string.IsNullOrEmpty(mapRow[Dm_Org_Htl_Map.CIG_ID_SPLIT].ToString()))
                                            break;

                                        newDmRow = ((ObjectBase)mObjectHtlData).AddNew();
                                        newDmRow = UpdateCodeLineProcessGroup(newDmRow, ftpRow);
                                        newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CIG_ID] = mapRow[Dm_Org_Htl_Map.CIG_ID_SPLIT];
                                        newDmRow[clsHTL_PR_ITEM_INPUT_HTL.DATE_WORK] = i;
                                        newDmRow[clsHTL_PR_ITEM_INPUT_HTL.FILE_NAME] = tenECM;
                                        newDmRow[clsHTL_PR_ITEM_INPUT_HTL.FILE_LINE] = tenECM + clsHTL_PR_ITEM_INPUT_HTL.mFileSeparator + lineNo.ToString();
                                        newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CONTENT] = content;
                                        newDmRow[clsHTL_PR_ITEM_INPUT_HTL.MATERIALS] = clsHTL_PR_ITEM_INPUT_HTL.mGroupPrefix + Group_Att_Desc;
                                        newDmRow[clsHTL_PR_ITEM_INPUT_HTL.GROUP_ATT_DESC] = Group_Att_Desc;
                                        newDmRow[clsHTL_PR_ITEM_INPUT_HTL.HINH_THUC_NHAP] = 0;
                                        newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CHECK_LIST] = 0;
                                        break;
                                    }

                                    // Lines no rule accepted are still added, with HINH_THUC_NHAP
                                    // 1 (which RowCellStyle paints red), the raw content and
                                    // material, and the CIG id copied from the file. DataObject is
                                    // the same object as mObjectHtlData.
                                    if (!mapped)
                                    {
                                        DataRow unmappedRow = DataObject.AddNew();
                                        unmappedRow = UpdateCodeLineProcessGroup(unmappedRow, ftpRow);
                                        unmappedRow[clsHTL_PR_ITEM_INPUT_HTL.CONTENT] = ftpRow[Pr_Item_Input_Htl.COLUMN_CONTENT];
                                        unmappedRow[clsHTL_PR_ITEM_INPUT_HTL.DATE_WORK] = i;
                                        unmappedRow[clsHTL_PR_ITEM_INPUT_HTL.HINH_THUC_NHAP] = 1;
                                        unmappedRow[clsHTL_PR_ITEM_INPUT_HTL.FILE_NAME] = tenECM;
                                        unmappedRow[clsHTL_PR_ITEM_INPUT_HTL.FILE_LINE] = tenECM + clsHTL_PR_ITEM_INPUT_HTL.mFileSeparator + lineNo.ToString();
                                        unmappedRow[clsHTL_PR_ITEM_INPUT_HTL.MATERIALS] = ftpRow[Pr_Item_Input_Htl.COLUMN_MATERIAL];
                                    }
                                    lineNo += 1;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                    }
                }
                // Reached after all days; the completion message appears even when some tables
                // failed to load or were cut short by an error.
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowInfoMessage(ResourceManager.GetString(clsHTL_PR_ITEM_INPUT_HTL.mUpdateIMGComplete));

            }
            catch (Exception ex)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Copies the source line's common fields into the given row and returns that same row.
        /// Quantities are parsed with the SapCultureInfo culture, not the user's: under a
        /// comma-decimal culture "1,5" reads as 1.5, while under en-US it would read as 15. A
        /// DBNull or unreadable quantity throws, and the caller's per-file catch absorbs it.
        /// CHECK_ZB always starts at 0, and CIG_ID is taken from the file for the caller to
        /// overwrite.
        /// </summary>
        private DataRow UpdateCodeLineProcessGroup(DataRow newDmRow, DataRow rowColumns)
        {
            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CIG_ID] = rowColumns[Pr_Item_Input_Htl.COLUMN_CIG];
            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.PRODUCT_CODE] = rowColumns[Pr_Item_Input_Htl.COLUMN_PRODUCT_CODE];
            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.ORDER_QUANTITY] = Convert.ToDecimal(rowColumns[Pr_Item_Input_Htl.COLUMN_QUANTITY], new CultureInfo(SapCultureInfo));
            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.PR_QUANTITY] = Convert.ToDecimal(rowColumns[Pr_Item_Input_Htl.COLUMN_QUANTITY], new CultureInfo(SapCultureInfo));
            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.ORDER_QUANTITY_NEW] = Convert.ToDecimal(rowColumns[Pr_Item_Input_Htl.COLUMN_QUANTITY_NEW], new CultureInfo(SapCultureInfo));
            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.CHECK_ZB] = 0;
            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.PRODUCT_STYLE] = rowColumns[Pr_Item_Input_Htl.COLUMN_STYLE];
            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.PRODUCT_COLOR] = rowColumns[Pr_Item_Input_Htl.COLUMN_COLOR];
            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.LINE_NOTES] = rowColumns[Pr_Item_Input_Htl.COLUMN_LINE_NOTES];
            newDmRow[clsHTL_PR_ITEM_INPUT_HTL.NOTES] = rowColumns[Pr_Item_Input_Htl.COLUMN_NOTES];
            return newDmRow;
        }

        /// <summary>
        /// Returns true only when regexContent equals one entry of valueFromRegex after splitting
        /// on mChartListSplit; empty inputs give false. The comparison is exact and case-sensitive:
        /// if the list splits into X and Y, then Y matches, but y or Y followed by a space does
        /// not.
        /// </summary>
        private bool UpdateRegexCode(string regexContent, string valueFromRegex)
        {
            try
            {
                if (string.IsNullOrEmpty(regexContent) || string.IsNullOrEmpty(valueFromRegex))
                    return false;

                string[] listItem = valueFromRegex.Split(clsHTL_PR_ITEM_INPUT_HTL.mChartListSplit);
                for (int j = 0; j < listItem.Length; j++)
                {
                    if (listItem[j] == regexContent)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Xuất Excel 
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="filePath"></param>
        public static void ExportDataTableToExcel(DataTable dt, string filePath)
        {
            // Builds a one-sheet workbook: a Sheets element with a single sheet, id 1, linked to
            // the worksheet part by its relationship id, then a header row of column names and one
            // row per data row. Every cell is written as a string, so numbers and dates are stored
            // as text, and a DBNull value gives an empty cell. The cells carry no references, so
            // they fill the columns left to right in order.
            using (DocumentFormat.OpenXml.Packaging.SpreadsheetDocument document = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Create(filePath, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                DocumentFormat.OpenXml.Packaging.WorkbookPart workbookPart = document.AddWorkbookPart();
                workbookPart.Workbook = new DocumentFormat.OpenXml.Spreadsheet.Workbook();

                DocumentFormat.OpenXml.Packaging.WorksheetPart worksheetPart = workbookPart.AddNewPart<DocumentFormat.OpenXml.Packaging.WorksheetPart>();
                DocumentFormat.OpenXml.Spreadsheet.SheetData sheetData = new DocumentFormat.OpenXml.Spreadsheet.SheetData();
                worksheetPart.Worksheet = new DocumentFormat.OpenXml.Spreadsheet.Worksheet(sheetData);

                DocumentFormat.OpenXml.Packaging.WorkbookPart workbook = document.WorkbookPart;
                DocumentFormat.OpenXml.Spreadsheet.Workbook wb = workbook.Workbook;
                // The Sheets element has to exist and point at the worksheet part, otherwise the
                // workbook would contain no visible sheet.
                DocumentFormat.OpenXml.Spreadsheet.Sheets sheets = wb.AppendChild(new DocumentFormat.OpenXml.Spreadsheet.Sheets());
                DocumentFormat.OpenXml.Spreadsheet.Sheet sheet = new DocumentFormat.OpenXml.Spreadsheet.Sheet()
                {
                    Id = document.WorkbookPart.GetIdOfPart(worksheetPart),
                    SheetId = (DocumentFormat.OpenXml.UInt32Value)(uint)1,
                    Name = "Sheet_Data1"
                };
                sheets.Append(sheet);

                DocumentFormat.OpenXml.Spreadsheet.Row headerRow = new DocumentFormat.OpenXml.Spreadsheet.Row();

                foreach (DataColumn column in dt.Columns)
                {
                    DataColumn headerColumn = column;
                    headerRow.Append(ConstructCell1(headerColumn.ColumnName));
                }
                
                sheetData.Append(headerRow);

               
                foreach (DataRow row in dt.Rows)
                {
                    DataRow sourceRow = row;
                    DocumentFormat.OpenXml.Spreadsheet.Row newRow = new DocumentFormat.OpenXml.Spreadsheet.Row();
                    foreach (object col in sourceRow.ItemArray)
                    {
                        newRow.Append(ConstructCell1(col == null ? string.Empty : col.ToString()));
                    }
                    sheetData.Append(newRow); 
                }
                DocumentFormat.OpenXml.Spreadsheet.Workbook wbb = workbookPart.Workbook;
                // Saving writes the workbook XML; disposing the document at the end of the using
                // block then completes the package on disk.
                wbb.Save();
            }
        }
        /// <summary>
        /// Wraps a value in a string-typed cell; a null value becomes an empty string because
        /// CellValue needs text.
        /// </summary>
        private static DocumentFormat.OpenXml.Spreadsheet.Cell ConstructCell1(string value)
        {
            return new DocumentFormat.OpenXml.Spreadsheet.Cell()
            {
                DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                CellValue = new DocumentFormat.OpenXml.Spreadsheet.CellValue(value == null ? "" : value)
            };
        }

        /// <summary>
        /// Wired to btnSaveSystem. Once a folder is chosen, it walks the same days and organisation
        /// rows as the Update handler, fetches each table, and writes each non-empty one as a
        /// workbook in that folder. Cancelling the folder dialog ends the handler without further
        /// work. A failed fetch or export hides the wait dialog, and the loop carries on with the
        /// next file.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                // cập nhật lại ngày 
                mObjectHtlData.DayStart = Convert.ToDateTime(GARRERIADateComS.DateTime.EditValue);
                mObjectHtlData.DayEnd = Convert.ToDateTime(GARRERIADateCom2.DateTime.EditValue);
                mDay_Start = mObjectHtlData.DayStart;
                mDay_End = mObjectHtlData.DayEnd;

                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    fbd.Description = ResourceManager.GetString(clsHTL_PR_ITEM_INPUT_HTL.mDownloadIMG);
                    fbd.ShowNewFolderButton = true;


                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        Dm_Org_Htl mDmOrgHtlData = new Dm_Org_Htl(GARRERIAMain, true);
                        string tenECM = string.Empty;
                        DataTable dt3 = null;
                        GARRERIAMain.WaitDialogShow(ResourceManager.GetString(clsHTL_PR_ITEM_INPUT_HTL.mConncetServer), "", 0, false);
                        for (DateTime i = mDay_Start; i <= mDay_End; i = i.AddDays(1))
                        {
                            DateTime nextDay = i.AddDays(1);
                            GARRERIAMain.WaitDialogSetCaption(clsHTL_PR_ITEM_INPUT_HTL.mFTPMapping + i.ToString(SqlDateFormat));
                            foreach (DataRow row in ((ObjectBase)mDmOrgHtlData).DataTable.Rows)
                            {
                                tenECM = row[Dm_Org_Htl_Map.ECM_NO].ToString() + clsHTL_PR_ITEM_INPUT_HTL.mFileSeparator + nextDay.ToString(clsHTL_PR_ITEM_INPUT_HTL.mFileDateFormat) + clsHTL_PR_ITEM_INPUT_HTL.mFileExtension;
                                

                                try
                                {
                                    dt3 = mObjectHtlData.GetDataTableFtpHtl(tenECM);
                                    

                                    if (dt3 != null && dt3.Rows.Count > 0)
                                    {
                                        // The table name is set to the organisation's ECM_NO, but
                                        // the export writes only columns and rows, so the name
                                        // does not appear in the file.
                                        dt3.TableName = row[Dm_Org_Htl_Map.ECM_NO].ToString();
                                        // Lưu file Excel
                                        string fileName = Path.Combine(fbd.SelectedPath, tenECM.Replace(clsHTL_PR_ITEM_INPUT_HTL.mFileExtension, ClsLOD_ICM_Htl.mInstandHTL));
                                        // The output name is the built file name with every
                                        // occurrence of the extension replaced by
                                        // ClsLOD_ICM_Htl.mInstandHTL, placed in the chosen folder.
                                        ExportDataTableToExcel(dt3, fileName);

                                    }
                                }
                                catch (Exception)
                                {
                                    GARRERIAMain.WaitDialogHide();
                                }

                            }
                        }
                        GARRERIAMain.WaitDialogHide();
                        GARRERIAMessageBox.ShowInfoMessage(ResourceManager.GetString(clsHTL_PR_ITEM_INPUT_HTL.mUpdateIMGComplete));

                    }


                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Designer components are disposed only on explicit disposal; the base then releases the
        /// rest of the form.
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
        /// Designer layout and event wiring. The handler names differ from the buttons: btnBackward
        /// opens the system dialog, btnUpdate runs the mapping import, btnSaveSystem runs the Excel
        /// download, mnuCalcAll calls UpdateDataToSAP, and both context-menu items go to
        /// ViewGrid_DoubleClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GARRERIADateComS = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.mnuContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuViewAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.GARRERIADateCom2 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboTimeKeepingType_Sch = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.mnuCalcAll = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnBackward = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnUpdate = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnSaveSystem = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.mnuContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 70);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(1184, 491);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 561);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(1184, 50);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1184, 5);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnSaveSystem);
            this.groupTop.Controls.Add(this.btnUpdate);
            this.groupTop.Controls.Add(this.btnBackward);
            this.groupTop.Controls.Add(this.cboTimeKeepingType_Sch);
            this.groupTop.Controls.Add(this.btnSearch);
            this.groupTop.Controls.Add(this.GARRERIADateCom2);
            this.groupTop.Controls.Add(this.mnuCalcAll);
            this.groupTop.Controls.Add(this.GARRERIADateComS);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(1184, 70);
            // 
            // GARRERIADateComS
            // 
            this.GARRERIADateComS.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.GARRERIADateComS.HelpText = "";
            this.GARRERIADateComS.IsChanged = false;
            this.GARRERIADateComS.LabelLength = 90;
            this.GARRERIADateComS.Location = new System.Drawing.Point(12, 36);
            this.GARRERIADateComS.Name = "GARRERIADateComS";
            this.GARRERIADateComS.Size = new System.Drawing.Size(220, 22);
            this.GARRERIADateComS.TabIndex = 0;
            // 
            // mnuContextMenu
            // 
            this.mnuContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnuContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewAdd,
            this.mnuViewDel,
            this.toolStripMenuItem3});
            this.mnuContextMenu.Name = "mnuContextMenu";
            this.mnuContextMenu.Size = new System.Drawing.Size(181, 58);
            // 
            // mnuViewAdd
            // 
            this.mnuViewAdd.Name = "mnuViewAdd";
            this.mnuViewAdd.Size = new System.Drawing.Size(180, 24);
            this.mnuViewAdd.Click += new System.EventHandler(this.ViewGrid_DoubleClick);
            // 
            // mnuViewDel
            // 
            this.mnuViewDel.Name = "mnuViewDel";
            this.mnuViewDel.Size = new System.Drawing.Size(180, 24);
            this.mnuViewDel.Click += new System.EventHandler(this.ViewGrid_DoubleClick);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(177, 6);
            // 
            // GARRERIADateCom2
            // 
            this.GARRERIADateCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.GARRERIADateCom2.HelpText = "";
            this.GARRERIADateCom2.IsChanged = false;
            this.GARRERIADateCom2.LabelLength = 90;
            this.GARRERIADateCom2.Location = new System.Drawing.Point(240, 36);
            this.GARRERIADateCom2.Name = "GARRERIADateCom2";
            this.GARRERIADateCom2.Size = new System.Drawing.Size(220, 22);
            this.GARRERIADateCom2.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.HelpText = "";
            this.btnSearch.Location = new System.Drawing.Point(470, 34);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(90, 26);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cboTimeKeepingType_Sch
            // 
            this.cboTimeKeepingType_Sch.BackColor = System.Drawing.Color.Transparent;
            this.cboTimeKeepingType_Sch.HelpText = "";
            this.cboTimeKeepingType_Sch.LabelLength = 90;
            this.cboTimeKeepingType_Sch.Location = new System.Drawing.Point(12, 8);
            this.cboTimeKeepingType_Sch.Name = "cboTimeKeepingType_Sch";
            this.cboTimeKeepingType_Sch.Size = new System.Drawing.Size(448, 22);
            this.cboTimeKeepingType_Sch.TabIndex = 3;
            this.cboTimeKeepingType_Sch.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboTimeKeepingType_Sch_ComboChange);
            // 
            // mnuCalcAll
            // 
            this.mnuCalcAll.HelpText = "";
            this.mnuCalcAll.Location = new System.Drawing.Point(570, 34);
            this.mnuCalcAll.Name = "mnuCalcAll";
            this.mnuCalcAll.Size = new System.Drawing.Size(110, 26);
            this.mnuCalcAll.TabIndex = 4;
            this.mnuCalcAll.Click += new System.EventHandler(this.mnuCalcAll_Click);
            // 
            // btnBackward
            // 
            this.btnBackward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackward.Appearance.Options.UseTextOptions = true;
            this.btnBackward.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnBackward.HelpText = "";
            this.btnBackward.Location = new System.Drawing.Point(1140, 8);
            this.btnBackward.Name = "btnBackward";
            this.btnBackward.Size = new System.Drawing.Size(32, 32);
            this.btnBackward.TabIndex = 5;
            this.btnBackward.Click += new System.EventHandler(this.btnSaveData_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.HelpText = "";
            this.btnUpdate.Location = new System.Drawing.Point(690, 34);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(110, 26);
            this.btnUpdate.TabIndex = 6;
            this.btnUpdate.Click += new System.EventHandler(this.btnChuaMapping_Click);
            // 
            // btnSaveSystem
            // 
            this.btnSaveSystem.HelpText = "";
            this.btnSaveSystem.Location = new System.Drawing.Point(810, 34);
            this.btnSaveSystem.Name = "btnSaveSystem";
            this.btnSaveSystem.Size = new System.Drawing.Size(110, 26);
            this.btnSaveSystem.TabIndex = 7;
            this.btnSaveSystem.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // FrmPr_Item_Input_Htl_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 611);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmPr_Item_Input_Htl_EditList";
            this.Text = "FrmPr_Item_Input_Htl_EditList";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.mnuContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }


}
