/*
 * Shows candidate records in an editable grid and, from a toolbar button, pushes them into a main
 * table through a stored-procedure call on the data object. The data comes from a
 * Hr_Candidates_Info_New_Temp object held in both DataObject and a typed field. LoadData creates
 * that object on its first call and reloads it on later calls. BindGrid builds every column and
 * lookup combo from that object's DataSet, so data has to be loaded before the grid is bound.
 * Footer, filter row, column editability and toolbar state are read from numbered integer
 * constants rather than fixed in code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.Recruitment;
using System.Data;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMUI.Systems;
using Resources;
namespace GARRERIA.HRMUI.Recruitment
{
    /// <summary>
    /// Edit-list form for candidate rows; grid creation, saving and toolbar handling come from
    /// FrmDataEditList, and this class supplies the data object, the column set and the export
    /// action.
    /// </summary>
    public class FrmHr_Candidates_Info_New_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed view of DataObject; stays null until the first LoadData call and afterwards refers
        /// to the same instance, so export and reload both act on the data the grid shows.
        /// </summary>
        Hr_Candidates_Info_New_Temp mHr_Candidates_Info_New_Temp = null;
        /// <summary>
        /// Candidate ID given to the second constructor; it stays empty when either of the other
        /// constructors is used.
        /// </summary>
        string sCandidates_ID = string.Empty;
        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        System.ComponentModel.IContainer components = null;
        GARRERIAButton btfExport;
        /// <summary>
        /// Builds only the designer controls; no data object is created and no grid configuration
        /// or layout is loaded.
        /// </summary>
        public FrmHr_Candidates_Info_New_EditList()
            :
            base()
        {
            InitializeComponent();
        }
        public FrmHr_Candidates_Info_New_EditList(GARRERIAMain ftsmain)
            :
            base(ftsmain)
        {
            sCandidates_ID = string.Empty;
            InitializeComponent();
            // A nonzero constant turns the text footer on; zero turns it off.
            this.ShowTextFooter = (IntConstants.ReadInt(350364) != 0);
            // This constructor calls no LoadData before configuring the grid.
            ConfigGrid();
            LoadLayout();
            // Sizes the row-indicator column from the current row count, so it runs after
            // configuration and layout have put the rows in place.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }
        public FrmHr_Candidates_Info_New_EditList(GARRERIAMain ftsmain, string mCandidates_Id)
            :
            base(ftsmain)
        {
            sCandidates_ID = string.Empty;
            // Replaces the empty value set on the line above with the caller's ID.
            sCandidates_ID = mCandidates_Id;
            InitializeComponent();
            this.ShowTextFooter = (IntConstants.ReadInt(350368) != 0);
            this.ShowGroupPanel = (IntConstants.ReadInt(350372) != 0);
            // LoadData runs before ConfigGrid here, so DataObject exists when the columns are
            // built from it.
            LoadData();
            ConfigGrid();
            LoadLayout();
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }
        /// <summary>
        /// Creates the data object on the first call and reloads it on later calls. Keeping one
        /// instance means BindGrid and the export button always work on the same DataSet.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                if (mHr_Candidates_Info_New_Temp == null)
                {
                    // Builds the data object from the main application and the table-name
                    // constant, then stores it as DataObject before the typed copy is taken.
                    DataObject = new Hr_Candidates_Info_New_Temp(this.GARRERIAMain, Hr_Candidates_Info_New_Temp.TABLE_NAME_CONT);
                    mHr_Candidates_Info_New_Temp = (Hr_Candidates_Info_New_Temp)DataObject;
                }
                else
                {
                    // Reload path: asks the existing object to refresh itself instead of replacing
                    // it, so grid bindings to its tables stay attached.
                    mHr_Candidates_Info_New_Temp.LoadData();
                }
            }
            catch (Exception ex)
            {
                // Any load failure goes back to the caller; nothing is shown to the user here.
                throw ex;
            }
        }
        /// <summary>
        /// Creates the grid over DataObject's table, then defines one column per field. Columns are
        /// typed as text, date, number, check or combo editors, and grid.BindData runs only once
        /// every column is set.
        /// </summary>
        public override void BindGrid()
        {

            #region Add Grid
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // The ID column is the only text column whose first flag is false; every other text
            // column passes true for both flags.
            grid.SetTextColumn(DataObject.GetFieldInfo("CANDIDATES_ID"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("CANDIDATES_NO"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("CANDIDATES_NAME"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("SIR_NAME"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("CANDIDATES_ENGLISH"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("COUNTRY"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("IDENTIFICATION_NO"), true, true);
            // The gender list comes from a separate call through the main application, not from a
            // table inside DataObject.DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("GENDER_ID"), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetDateColumn(DataObject.GetFieldInfo("BIRTHDAY", true));
            // AGE passes false as a second argument, while the leave-balance number columns
            // further down use the one-argument overload.
            grid.SetNumberColumn(DataObject.GetFieldInfo("AGE"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PLACEOFBIRTH"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("NATIONAL"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ETHNIC_NAME"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("RELIGION"), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("RELIGION_DATE", true));
            grid.SetTextColumn(DataObject.GetFieldInfo("RELIGION_CHURCH"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("RELIGION_POSITION"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("JOBTITLE_ID"), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_TO_POSITION", true));
            grid.SetTextColumn(DataObject.GetFieldInfo("MAINADDRESS"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDRESS_1"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PRESENTADDRESS"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("MAILADDRESS"), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("ADDRESS_DATE", true));
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDRESS_TO"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONENUMBER"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("MOBILE_1"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMAIL"), true, true);

            grid.SetDateColumn(DataObject.GetFieldInfo("CMND_DATE", true));
            grid.SetTextColumn(DataObject.GetFieldInfo("CMND_PLACE"), true, true);

            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_USE_END", true));
            grid.SetTextColumn(DataObject.GetFieldInfo("BANK_CODE"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("BANK_NAME"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("BANK_ADDRESS"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("BANK_ACCOUNT"), true, true);

            grid.SetDateColumn(DataObject.GetFieldInfo("BASICSALARYDATE", true));
            grid.SetDateColumn(DataObject.GetFieldInfo("TRYOUTTO", true));
            grid.SetDateColumn(DataObject.GetFieldInfo("TRYOUTFROM", true));


            grid.SetTextColumn(DataObject.GetFieldInfo("HEALTH_CARE_NO"), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("ISSUED_HEALTH_CARE_DATE", true));
            grid.SetTextColumn(DataObject.GetFieldInfo("CODE_PERSONAL_INCOME_TAX"), true, true);

            grid.SetTextColumn(DataObject.GetFieldInfo("TAX_CODE"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("TAX_SETTLE_CODE"), true, true);

            // MARRIED, LICENSE_CAR and CONTRACT_TYPE all draw on the same combo-list item table,
            // keyed by COMBOLIST_ITEM_ID, and each one shows its own display column. These tables
            // are looked up by name in DataObject.DataSet, so the data object must load them under
            // these names.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("MARRIED"), DataObject.DataSet.Tables[Sys_ComboList_Item_Type.TABLE_NAME_CONT], "COMBOLIST_ITEM_ID", "MARRIED", ComboComType.NameOnly);
            // The children-count combo uses CHILDREN_ID as its key and NOOFCHILDREN as its display
            // column, from the employee-children table in the same DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("NOOFCHILDREN"), DataObject.DataSet.Tables[Hr_Employee_Children.TABLE_NAME_CONT], "CHILDREN_ID", "NOOFCHILDREN", ComboComType.NameOnly);
          
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("LICENSE_CAR"), DataObject.DataSet.Tables[Sys_ComboList_Item_Type.TABLE_NAME_CONT], "COMBOLIST_ITEM_ID", "LICENSE_CAR", ComboComType.NameOnly);
            grid.SetDateColumn(DataObject.GetFieldInfo("LICENSE_CAR_DATE", true));
            // This table and the church table are looked up by literal names, so those names have
            // to match what the data object loads.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("DRIVINGLECTURE"), DataObject.DataSet.Tables["Hr_Combo_list_Item_Type_Driving"], "COMBOLIST_ITEM_ID", "DRIVINGLECTURE", ComboComType.NameOnly);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo("RELIGION_TYPE_ID"), DataObject.DataSet.Tables["Hr_Combo_list_Item_Type_Church"], "COMBOLIST_ITEM_ID", "RELIGION_TYPE_NAME", ComboComType.NameOnly);
            
            grid.SetTextColumn(DataObject.GetFieldInfo("NOTE"), true, true);

            grid.SetTextColumn(DataObject.GetFieldInfo("FORM_OF_WORK"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("CONTRACT_NO"), true, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("CONTRACT_TYPE"), DataObject.DataSet.Tables[Sys_ComboList_Item_Type.TABLE_NAME_CONT], "COMBOLIST_ITEM_ID", "CONTRACT_TYPE", ComboComType.NameOnly);
            
            // Military status also uses a literal table name, with MILITARYSTATUS_ID as its key.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("MILITARYSTATUS"), DataObject.DataSet.Tables["Hr_Military_Status"], "MILITARYSTATUS_ID", "MILITARYSTATUS", ComboComType.NameOnly);

            grid.SetDateColumn(DataObject.GetFieldInfo("TDATE_1", true));
            grid.SetDateColumn(DataObject.GetFieldInfo("FDATE_1", true));
            // Position levels come from the shared HR business layer rather than from the loaded
            // DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("H_Cod_ID"), GARRERIA.ShareBusiness.HR.Hr_List_Position_Level.GetPositionLever(GARRERIAMain));

            grid.SetDateColumn(DataObject.GetFieldInfo("MARRIAGE_DATE", true));
            grid.SetTextColumn(DataObject.GetFieldInfo("CANDIDATES_IMAGE"), true, true);

            grid.SetTextColumn(DataObject.GetFieldInfo("MILITARY_POSITION"), true, true);

            grid.SetDateColumn(DataObject.GetFieldInfo("CALLED_IN_DATE", true));

            grid.SetTextColumn(DataObject.GetFieldInfo("LANGUAGES_POINT"), true, true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("IS_DISABILITY"), true);
            // Unlike the other DataSet-backed combos, this one passes no ComboComType argument.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("RECRUITMENT_ID"), DataObject.DataSet.Tables[Hr_Recruitment_Schedule_Line.TABLE_NAME_CONT], "RECRUITMENT_ID", "RECRUITMENT_NAME");
            grid.SetTextColumn(DataObject.GetFieldInfo("REQUEST_NO"), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("DATEAPPLY", true));
            // Status values come from the candidate-status list; the cell can also be filled from
            // the selection dialog in GridTextBoxLookup.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("STATUS_ID"), GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Rec_Status.GetStatusCandidates(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo("NDTTL"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("NLTD"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("NLTT"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("NLSD"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("NBO"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("KKGG"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("NTLQC"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("HIEU_DANH_ON"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("HINH_THUC_KL"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("HO_SO_SO"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("SO_GC_DCLD"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("DAI_HOI"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("TRINH_DO_BAC"), true, true);
            grid.SetNumberColumn(DataObject.GetFieldInfo("BALANCE_LEAVE"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("USED_LEAVE"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_LEAVE"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("FREE_LEAVE"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("ACCRUED_IN_PREV_YEAR"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("ACCRUED_LEAVE"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("ACCRUED_IN_YEAR"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("REMAINING_ACCRUED_LEAVE"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("REMAINING_ACCRUED_LEAVE_LAST_YEAR"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("REMAINING_ACCRUED_LEAVE_FINISH_YEAR"));
            // Twelve check columns IS_1 to IS_12 are defined, with date columns only for IS_1 to
            // IS_5 and note columns only for IS_1 to IS_3.
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_1"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_2"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_3"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_4"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_5"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_6"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_7"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_8"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_9"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_10"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_11"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_12"));
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_IS_1", true));
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_IS_2", true));
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_IS_3", true));
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_IS_4", true));
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_IS_5", true));

            grid.SetTextColumn(DataObject.GetFieldInfo("IS_1_NOTE"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("IS_2_NOTE"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("IS_3_NOTE"), true, true);
            
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_APPROVEJD"));

            // The company combo reads COMPANY_ID and COMPANY_NAME from the employee-info table
            // held in this form's DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("COMPANY_ID"), DataObject.DataSet.Tables[Hr_Employee_Info_Temp.TABLE_NAME_CONT], "COMPANY_ID", "COMPANY_NAME", ComboComType.NameOnly);
            grid.SetTextColumn(DataObject.GetFieldInfo("AUTHORIZED_PERSON", true), true, true);
            // Binds only after all column editors are set, so each column gets its editor before
            // the rows appear.
            grid.BindData();

            #endregion


        }
        /// <summary>
        /// Runs the base layout first, then overrides the auto-filter row, the header height and
        /// the editability of several columns.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = (IntConstants.ReadInt(350172) != 0);
            grid.ViewGrid.ColumnPanelRowHeight = IntConstants.ReadInt(350176);
            // Columns are found by names read from the string table; each one becomes editable
            // only when its constant is nonzero.
            grid.ViewGrid.Columns[StringTable.Get(4591)].OptionsColumn.AllowEdit = (IntConstants.ReadInt(350180) != 0);
            grid.ViewGrid.Columns[StringTable.Get(4606)].OptionsColumn.AllowEdit = (IntConstants.ReadInt(350184) != 0);
            grid.ViewGrid.Columns[StringTable.Get(4639)].OptionsColumn.AllowEdit = (IntConstants.ReadInt(350188) != 0);
            grid.ViewGrid.Columns[StringTable.Get(4662)].OptionsColumn.AllowEdit = (IntConstants.ReadInt(350192) != 0);
            grid.ViewGrid.Columns[StringTable.Get(4689)].OptionsColumn.AllowEdit = (IntConstants.ReadInt(350196) != 0);
            grid.ViewGrid.Columns[StringTable.Get(4689)].OptionsColumn.AllowEdit = (IntConstants.ReadInt(350200) != 0);
            grid.ViewGrid.Columns[StringTable.Get(4716)].OptionsColumn.AllowEdit = (IntConstants.ReadInt(350204) != 0);

        }
        /// <summary>
        /// Draws each column header in two steps. The painter draws the background with an empty
        /// caption, and then the real caption is drawn on one line, clipped with an ellipsis when
        /// it is too long.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                // With no column, as on the header area past the last column, default drawing is
                // left in place.
                if (e.Column != null)
                {
                    // Takes the caption rectangle before painting so the caption text is placed
                    // where the painter would have put it.
                    Rectangle rect = e.Info.CaptionRect;                    
                    e.Info.Caption = "";
                    e.Painter.DrawObject((DevExpress.Utils.Drawing.ObjectInfoArgs)e.Info);
                    // Saves the graphics state so the manual DrawString leaves nothing behind for
                    // later painting.
                    System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
                    System.Drawing.StringFormat format = new System.Drawing.StringFormat();
                    format.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                    format.FormatFlags |= System.Drawing.StringFormatFlags.NoWrap;
                    format.FormatFlags |= System.Drawing.StringFormatFlags.NoClip;
                    e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), rect, format);                  
                    e.Graphics.Restore(state);
                    // Marks the event handled so the grid does not paint the header a second time
                    // over the custom caption.
                    e.Handled = true;
                }
            }
            catch { }
        }
        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the dictionary list form type for a table through the shared UI mapping.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves the detail-edit form type through the HRM mapping, not the shared one used
            // for lists.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Handles lookup-button clicks in text cells. Only the STATUS_ID column is handled,
        /// compared in upper case, and clicks in any other column do nothing.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                Object retval = gr.GetValue(nrow, ncol);
                if (ncol.FieldName.ToUpper().Equals(Hr_Candidates_Info_New_Temp.STATUS_ID_COL))
                {
                    // Opens a selection form over this form's DataSet, naming the status table as
                    // the source and the candidate table as the target.
                    FrmHr_Recruitment_New_List_Selection mfrmcomlist = new FrmHr_Recruitment_New_List_Selection(GARRERIAMain, DataObject.DataSet,Hr_Candidates_Rec_Status.TABLE_NAME_CONT , Hr_Candidates_Info_New_Temp.TABLE_NAME_CONT, "", false);
                    DialogResult ret = mfrmcomlist.ShowDialog(this);
                    // When the dialog closes with OK, STATUS_ID from the returned row is written
                    // into the clicked cell. Cancelling leaves the cell unchanged.
                    if (mfrmcomlist.DialogResult == DialogResult.OK)
                    {
                        grid.ViewGrid.SetRowCellValue(nrow, ncol, mfrmcomlist.RetRow["STATUS_ID"].ToString());
                    }
                }               
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Sends the loaded candidate rows to the main table through the data object's
        /// stored-procedure call. An error message coming back stops the process with an error box,
        /// and an empty message leads to the success notice.
        /// </summary>
        private void btfExport_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait dialog stays up during the stored-procedure call, and every exit path
                // below hides it again.
                GARRERIAMain.WaitDialogShow("", "", IntConstants.ReadInt(350232), IntConstants.ReadInt(350236));
                string errMsg;
                mHr_Candidates_Info_New_Temp.InsertToMainTable_SP(out errMsg);
                // Failure is reported through errMsg and not through an exception, so a null or
                // empty string counts as success.
                if (!string.IsNullOrEmpty(errMsg))
                {
                    // Hides the wait dialog before the message box so the error is not shown
                    // beneath it.
                    GARRERIAMain.WaitDialogHide();
                    GARRERIAMessageBox.ShowErrorMessage(errMsg);
                    return;
                }
                GARRERIAMain.WaitDialogHide();
                // The success text is looked up by the "ExportOK" key in the message manager.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("ExportOK"));
            }
            catch (Exception ex)
            {
                // Hides the wait dialog before handing the exception on, so it does not stay open
                // after a failure.
                GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        #region Init Load Layout

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Runs after the base layout so these toolbar settings replace whatever it set.
            base.LoadLayout(ftsmain);
            ToolBar.SaveNewEnable = (IntConstants.ReadInt(350240) != 0);
            // The constant is cast straight to BarItemVisibility, so it has to hold one of that
            // enum's values.
            ToolBar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(350244);
            ToolBar.NewEnable = (IntConstants.ReadInt(350248) != 0);
            ToolBar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(350252);
        }
        #endregion
        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization; the base form is disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btfExport = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(4, 4);
            this.groupGrid.Size = new System.Drawing.Size(200, 130);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(4, 4);
            this.groupBox.Size = new System.Drawing.Size(200, 300);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(2, 140);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btfExport);
            this.groupTop.Size = new System.Drawing.Size(492, 35);
            // 
            // btfExport
            // 
            this.btfExport.Appearance.Options.UseTextOptions = true;
            this.btfExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btfExport.HelpText = "";
            this.btfExport.Location = new System.Drawing.Point(8, 5);
            this.btfExport.Name = "btfExport";
            this.btfExport.Size = new System.Drawing.Size(34, 29);
            this.btfExport.TabIndex = 5;
            this.btfExport.Text = "iMport";
            this.btfExport.Click += new System.EventHandler(this.btfExport_Click);
            // 
            // FrmHr_Candidates_Info_New_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1170, 604);
            this.Name = "FrmHr_Candidates_Info_New_EditList";
            this.Text = "FrmHr_Candidates_Info_New_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
