/*
 * Edits one construction test record in a Windows Forms window: a header row bound to single
 * controls, a grid of detail rows, one attached file stored in the header row, and a print form.
 * Each full constructor calls LoadData first, because every later step (header binding, grid
 * set-up, control set-up) reads mPr_Construction_Test_Manage. The constructors then create a new
 * record, move to one, or load one by key. Leaving or looking up the construction code commits the
 * pending header edit and fills the read-only customer code and name from DM_CONSTRUCTION. Upload
 * and download go through VALUE_BYTE, which reads and writes FILE_SCAN on the first header row,
 * while NAME_SCAN keeps the file name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;

using GARRERIA.POSBusiness.Sale;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;

namespace GARRERIA.POSUI.Sale
{
    /// <summary>
    /// Relies on FrmBase2 for the toolbar, grid, ObjectManager, Mode and the base record commands
    /// that several overrides below simply forward to.
    /// </summary>
    public class FrmPr_Construction_Test : GARRERIA.Base.Forms.FrmBase2
    {
        #region RUN PROCESS

        /// <summary>
        /// Typed view of ObjectManager. It is assigned only in LoadData and stays null before that,
        /// so any method that touches it must run after LoadData.
        /// </summary>
        public GARRERIA.POSBusiness.Sale.Pr_Construction_Test_Manage mPr_Construction_Test_Manage;

        /// <summary>
        /// Only builds the designer controls. No manager is created and nothing is bound.
        /// </summary>
        public FrmPr_Construction_Test()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Opens the form for a transaction id and then applies the system-variable rule for which
        /// record to show first.
        /// </summary>
        public FrmPr_Construction_Test(GARRERIAMain ftsmain, string tranid)
            : base(ftsmain, true)
        {
            InitializeComponent();

            this.TranId = tranid;
            // The suffix gives each transaction its own form name. For tranid "ABC" the name
            // becomes "FrmPr_Construction_Test_ABC".
            this.Name = this.Name + "_" + TranId;
            // LoadData must come before BindHeaderControls and BindGrid, since both dereference
            // the manager it creates.
            LoadData();
            this.BindHeaderControls();
            this.BindGrid();

            this.LoadContextMenu();
            this.ConfigGrid();
            this.LoadLayout();
            this.LayoutItems();

            this.SetControls();

            this.FocusControl = this.txtClassify_Test;

            // Both system variables are cast to bool. NEW_RECORD_ON_LOAD is checked first and wins
            // when both are set. When neither is set, the form opens without creating or moving to
            // a record.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD"))
            {
                this.NewRecord();
            }
            else if ((bool)GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD"))
            {
                this.NextRecord();
            }
        }

        /// <summary>
        /// Opens one existing record by primary key and leaves the form in READ mode.
        /// </summary>
        public FrmPr_Construction_Test(GARRERIAMain ftsmain, string tran_id, object pr_key)
            : base(ftsmain, true)
        {
            // TranId is set before InitializeComponent here. That order is harmless because
            // InitializeComponent does not read it, and TranId is still set before the Name suffix
            // and LoadData.
            this.TranId = tran_id;
            InitializeComponent();
            this.Name = this.Name + "_" + TranId;
            LoadData();
            
            this.BindHeaderControls();
            this.BindGrid();

            this.LoadContextMenu();
            this.ConfigGrid();
            // In this constructor SetControls runs before LoadLayout, and LayoutItems is held back
            // until the record is loaded and the mode is set.
            this.SetControls();
            this.LoadLayout();

            this.FocusControl = this.txtClassify_Test;

            // When no header row matches pr_key, the count check below skips the customer lookup,
            // so the customer fields stay empty.
            this.mPr_Construction_Test_Manage.LoadRecordWithPrkey(pr_key);
            if (this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataTable.Rows.Count > 0)
            {
                // Fills the customer code and name from the construction that the loaded header
                // row refers to.
                SetPr_Detail(this.mPr_Construction_Test_Manage.Pr_Construction_Test.GetValue("Construction_id").ToString());
            }

            // READ mode is set after the load, and LayoutItems runs after that so it sees the
            // final mode.
            this.Mode = GARRERIA.Base.Classes.DataMode.READ;
            this.LayoutItems();
        }

        public override void BindGrid()
        {
            // The grid is built over the detail table. All columns are configured before BindData
            // is called at the end.
            this.grid.CreateGrid(this.mPr_Construction_Test_Manage.Pr_Construction_Test_Detail.DataSet, this.mPr_Construction_Test_Manage.Pr_Construction_Test_Detail.DataTable, this.mPr_Construction_Test_Manage.Pr_Construction_Test_Detail.TableName);
            this.grid.SetTextColumn(this.mPr_Construction_Test_Manage.Pr_Construction_Test_Detail.GetFieldInfo("PR_KEY"),true);
            this.grid.SetTextColumn(this.mPr_Construction_Test_Manage.Pr_Construction_Test_Detail.GetFieldInfo("FR_KEY"), true);
            // This column stores CATEGORIES_TEST_ID and shows CATEGORIES_TEST_NAME. The
            // DM_CATEGORIES_TEST table must already be in the detail DataSet for the combo to have
            // rows.
            grid.SetComboMultiColumn(this.mPr_Construction_Test_Manage.Pr_Construction_Test_Detail.GetFieldInfo("CATEGORIES_TEST_ID"),this.mPr_Construction_Test_Manage.Pr_Construction_Test_Detail.DataSet.Tables["DM_CATEGORIES_TEST"],"CATEGORIES_TEST_NAME","CATEGORIES_TEST_ID",GARRERIA.Base.Controls.ComboComType.NameOnly,false);
            // RESULT's choices come from a list built by Categories_Test_Result, not from a
            // DataSet table.
            grid.SetComboMultiColumn(this.mPr_Construction_Test_Manage.Pr_Construction_Test_Detail.GetFieldInfo("RESULT"),GARRERIA.POSBusiness.Sale.Categories_Test_Result.GetCategories_Test_ResultList(this.GARRERIAMain));
            grid.SetDateColumn(this.mPr_Construction_Test_Manage.Pr_Construction_Test_Detail.GetFieldInfo("DATE_FINISH"));
            grid.SetTextColumn(this.mPr_Construction_Test_Manage.Pr_Construction_Test_Detail.GetFieldInfo("COMMENTS"),false);
            
            this.grid.BindData();
        }

        public override void BindHeaderControls()
        {
            // Each control binds EditValue to "TableName.COLUMN" on the header DataSet. This
            // creates the BindingContext entry that Control_Leave and Control_Lookup later call
            // EndCurrentEdit on.
            this.txtTran_Date.DateTime.DataBindings.Add("EditValue", this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataSet, this.mPr_Construction_Test_Manage.Pr_Construction_Test.TableName + ".TRAN_DATE");
            this.txtConstruction_Id.txtID.DataBindings.Add("EditValue", this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataSet, this.mPr_Construction_Test_Manage.Pr_Construction_Test.TableName + ".CONSTRUCTION_ID");
            this.txtClassify_Test.ComboBox.DataBindings.Add("EditValue", this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataSet, this.mPr_Construction_Test_Manage.Pr_Construction_Test.TableName + ".CLASSIFY_TEST");
            this.txtOrganization_Test.Textbox.DataBindings.Add("EditValue", this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataSet, this.mPr_Construction_Test_Manage.Pr_Construction_Test.TableName + ".ORGANIZATION_TEST");
            this.txtEmployee_Test.Textbox.DataBindings.Add("EditValue", this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataSet, this.mPr_Construction_Test_Manage.Pr_Construction_Test.TableName + ".EMPLOYEE_TEST");
            this.txtOpinion_Customer.Memo.DataBindings.Add("EditValue", this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataSet, this.mPr_Construction_Test_Manage.Pr_Construction_Test.TableName + ".OPINION_CUSTOMER");
            this.txtOpinion_Organization_Test.Memo.DataBindings.Add("EditValue", this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataSet, this.mPr_Construction_Test_Manage.Pr_Construction_Test.TableName + ".OPINION_ORGANIZATION_TEST");
            this.txtEmployee_Id.txtID.DataBindings.Add("EditValue", this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataSet, this.mPr_Construction_Test_Manage.Pr_Construction_Test.TableName + ".EMPLOYEE_ID");
            this.txtEmployee_Out.Textbox.DataBindings.Add("EditValue", this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataSet, this.mPr_Construction_Test_Manage.Pr_Construction_Test.TableName + ".EMPLOYEE_OUT");
            this.txtRepresentative.Textbox.DataBindings.Add("EditValue", this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataSet, this.mPr_Construction_Test_Manage.Pr_Construction_Test.TableName + ".REPRESENTATIVE");
            this.txtName_Scan.Textbox.DataBindings.Add("EditValue", this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataSet, this.mPr_Construction_Test_Manage.Pr_Construction_Test.TableName + ".NAME_SCAN");
            this.txtComments.Textbox.DataBindings.Add("EditValue", this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataSet, this.mPr_Construction_Test_Manage.Pr_Construction_Test.TableName + ".COMMENTS");
            this.cboType_Org_Test.ComboBox.DataBindings.Add("EditValue", this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataSet, this.mPr_Construction_Test_Manage.Pr_Construction_Test.TableName + ".TYPE_ORG_TEST");
            this.txtResult_Construction_Test.Textbox.DataBindings.Add("EditValue", this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataSet, this.mPr_Construction_Test_Manage.Pr_Construction_Test.TableName + ".RESULT_CONSTRUCTION_TEST");
            this.chkActive.CheckBox.DataBindings.Add("EditValue", this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataSet, this.mPr_Construction_Test_Manage.Pr_Construction_Test.TableName + ".ACTIVE");
        }


        /// <summary>
        /// Shared Leave handler for txtEmployee_Id and txtConstruction_Id. The sender is cast to
        /// GARRERIANameIDCom, so only controls of that type may be wired to it.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                // Nothing happens unless ProcessMa reports a change. Tabbing through an unchanged
                // code adds no detail rows and does not refresh the customer fields.
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // Commits the control's value into the header row first, so later reads of the
                    // row see the new code.
                    this.BindingContext[this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataSet, this.mPr_Construction_Test_Manage.Pr_Construction_Test.TableName].EndCurrentEdit();
                    if (((GARRERIANameIDCom)sender).Name == this.txtConstruction_Id.Name)
                    {
                        // Default detail rows are tried before the customer fields are filled.
                        // AddDefaultDetail itself checks the classification and whether a
                        // construction code is present.
                        AddDefaultDetail();
                        SetPr_Detail(this.txtConstruction_Id.txtID.EditValue.ToString());
                        
                    }
                }
            }
            catch (Exception ex) { this.GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }

        /// <summary>
        /// Same flow as Control_Leave but started from the lookup dialog. Choosing a construction
        /// here refreshes the customer fields but does not call AddDefaultDetail.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataSet, this.mPr_Construction_Test_Manage.Pr_Construction_Test.TableName].EndCurrentEdit();
                    if (((GARRERIANameIDCom)sender).Name == this.txtConstruction_Id.Name)
                    {
                        SetPr_Detail(this.txtConstruction_Id.txtID.EditValue.ToString());
                    }
                }
            }
            catch (Exception ex) { this.GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }

        /// <summary>
        /// Looks up the construction by the primary key of DM_CONSTRUCTION, so that table must have
        /// a primary key defined for Rows.Find. If no row matches, for example an unknown id "C99",
        /// both customer fields keep whatever they showed before.
        /// </summary>
        private void SetPr_Detail(string Construction_Id)
        {
            DataRow Row_Construction;
            Row_Construction = this.mPr_Construction_Test_Manage.DataSet.Tables["DM_CONSTRUCTION"].Rows.Find(Construction_Id);
            if (Row_Construction != null)
            {
                // These two controls are not bound in BindHeaderControls. The values go only to
                // the screen and not into the header row.
                this.txtPr_Detail_Id.Textbox.EditValue = Row_Construction["PR_DETAIL_ID"].ToString();
                this.txtPr_Detail_Name.Textbox.EditValue = Row_Construction["PR_DETAIL_NAME"].ToString();
            }
        }

        public override void CopyDetail()
        {
            base.CopyDetail();
        }

        /// <summary>
        /// Removes every selected detail row in one pass, using the multi-select turned on in
        /// LayoutGrid.
        /// </summary>
        public override void DeleteDetail()
        {
            // Returns silently when the toolbar's save action is disabled, so rows cannot be
            // removed outside an editable state.
            if (!this.toolbar.SaveEnable)
                return ;
            // Commits any in-progress cell edit before the selection is read.
            this.EndEdit();

            int[] rowhandles = ((DevExpress.XtraGrid.Views.Base.ColumnView)this.grid.ViewGrid).GetSelectedRows();
            if (rowhandles.Length == 0)// nothing is selected
            {
                grid.Focus();
                return;
            }

            // Collects the DataRows before deleting anything, because deleting rows shifts the row
            // handles the grid gave back.
            ArrayList rowlist = new ArrayList();
            for (int i = 0; i < rowhandles.Length; i++)
            {
                int rowhandle = rowhandles[i];
                // Group rows and the new-item row have negative handles in DevExpress grids and no
                // DataRow behind them, so they are skipped.
                if (rowhandle >= 0)
                    rowlist.Add(((DevExpress.XtraGrid.Views.Base.ColumnView)this.grid.ViewGrid).GetDataRow(rowhandle));
            }

            try
            {
                // BeginUpdate stops redrawing for each deleted row. EndUpdate sits in finally so
                // the grid is re-enabled even if a delete throws.
                this.grid.BeginUpdate();
                for (int i = 0; i < rowlist.Count; i++)
                {
                    DataRow row = rowlist[i] as DataRow;
                    // Deletion goes through the manager's ObjectList entry at index 1 rather than
                    // removing the row from the DataTable directly.
                    this.ObjectManager.ObjectList[1].DeleteRow(row);
                }
            }
            finally
            {
                this.grid.EndUpdate();
            }
            grid.Focus();
        }

        public override void DeleteRecord()
        {
            base.DeleteRecord();
        }

        public override void EditRecord()
        {
            base.EditRecord();
        }

        /// <summary>
        /// Maps a lookup table name to the form type used to edit an item, through GetTypeDicPos.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.POSUI.Systems.GetTypeDicPos.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Maps a lookup table name to the form type that lists its items.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.POSUI.Systems.GetTypeDicPos.GetTypeList(tablename);
        }

        /// <summary>
        /// Adds an auto-filter row, a group panel, column and group menus, sorting and multi-row
        /// selection to the base grid layout.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = true; 
            this.grid.ViewGrid.OptionsMenu.EnableGroupPanelMenu = true; 
            this.grid.ViewGrid.OptionsMenu.EnableColumnMenu = true; 
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = true;
            this.grid.ViewGrid.OptionsSelection.MultiSelect = true;
            this.grid.AllowSortColumns = true;
            
        }

        /// <summary>
        /// Creates the business manager for TranId and keeps both the base ObjectManager reference
        /// and the typed field pointing at the same object.
        /// </summary>
        public override void LoadData()
        {
            this.ObjectManager = new GARRERIA.POSBusiness.Sale.Pr_Construction_Test_Manage(this.GARRERIAMain, this.TranId);
            mPr_Construction_Test_Manage = (GARRERIA.POSBusiness.Sale.Pr_Construction_Test_Manage)this.ObjectManager;
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            
        }

        public override DataRow NewDetail()
        {
            return base.NewDetail();
        }

        public override void NewRecord()
        {
            base.NewRecord();
        }

        /// <summary>
        /// Both name/id controls look up tables in the header DataSet: HR_EMPLOYEE_INFO for the
        /// employee and DM_CONSTRUCTION for the construction. The two combos take fixed lists. The
        /// customer fields are disabled because only SetPr_Detail writes them.
        /// </summary>
        public override void SetControls()
        {
            this.txtEmployee_Id.Set(this.GARRERIAMain, this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataSet, "HR_EMPLOYEE_INFO", true);
            this.txtClassify_Test.Set(GARRERIA.POSBusiness.Sale.Classify_Test_Type.GetClassify_Test_TypeList(this.GARRERIAMain));
            this.txtConstruction_Id.Set(this.GARRERIAMain, this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataSet, "DM_CONSTRUCTION",true);            
            this.cboType_Org_Test.Set(GARRERIA.POSBusiness.Sale.Type_Org_Test.GetType_Org_TestList(this.GARRERIAMain));
            txtPr_Detail_Id.Enabled = false;
            txtPr_Detail_Name.Enabled = false;
        }

        /// <summary>
        /// After the base refresh, the two name/id controls update their own display.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            this.txtEmployee_Id.UpdateInfo();
            this.txtConstruction_Id.UpdateInfo();
        }

        /// <summary>
        /// Forwards the request to load a lookup table to the manager.
        /// </summary>
        public override void LoadDm(string tablename)
        {
            this.mPr_Construction_Test_Manage.LoadDm(tablename);
        }

        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }
        #endregion
        

        #region UpLoad va DownLoad
        /// <summary>
        /// Reads a chosen file into FILE_SCAN of the first header row, after a size check that
        /// depends on the file extension.
        /// </summary>
        private void btnUpLoadFile_Click(object sender, EventArgs e)
        {
            try
            {
                String file_type = String.Empty;

                //Open file
                System.Windows.Forms.OpenFileDialog dlg = new OpenFileDialog();

                dlg.Filter = "Pdf(*.pdf)|*.pdf|Word2003(*.doc)|*.doc|Word2007(*.docx)|*.docx|Excel2003(*.xls)|*.xls|Excel2007(*.xlsx)|*.xlsx|Bitmap(*.bmp)|*.bmp|Jpeg(*.jpg)|*.jpg|Gif(*.gif)|*.gif|All|*.*";
                dlg.FilterIndex = 1;
                DialogResult result = dlg.ShowDialog();
                // Default limits in bytes: 200000 for pictures and 10240000 for everything else.
                int length_pic = 200000;
                int length_doc = 10240000;

                // If parsing fails, TryParse sets the value to 0, and the zero check below
                // restores the default. For example "abc" gives 0 and then 200000, while "500000"
                // gives 500000. The limits are read even when the dialog was cancelled.
                Int32.TryParse(this.GARRERIAMain.SystemVars.GetSystemVar("HR_MAX_SIZE_PIC").ToString().Trim(), out length_pic);
                if (length_pic == 0)
                    length_pic = 200000;
                Int32.TryParse(this.GARRERIAMain.SystemVars.GetSystemVar("HR_MAX_SIZE_DOC").ToString().Trim(), out length_doc);
                if (length_doc == 0)
                    length_doc = 10240000;



                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    //Luu cai file vao 
                    System.IO.FileInfo fileinfo = new FileInfo(dlg.FileName);
                    // The extension comparison is case-sensitive. "scan.JPG" does not match ".jpg"
                    // and is checked against the document limit instead.
                    file_type = Path.GetExtension(dlg.FileName);

                    System.IO.FileStream fileOpen = File.OpenRead(dlg.FileName);
                    try
                    {
                        if (file_type == ".bmp" || file_type == ".jpg" || file_type == ".gif" || file_type == ".png")
                        {
                            // The comparison uses >=, so a picture of exactly 200000 bytes is
                            // refused under the default limit.
                            if (fileOpen.Length >= length_pic)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_EXCESS_CAPACITY"));
                                return;
                            }

                        }
                        else
                            if (fileOpen.Length >= length_doc)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_EXCESS_CAPACITY"));
                            return;
                        }
                        // The buffer is sized to the whole file, so the full file is read in one
                        // call.
                        byte[] file = new byte[fileOpen.Length];

                        //Read the file
                        fileOpen.Read(file, 0, Convert.ToInt32(fileOpen.Length));


                        // Takes the part after the last backslash. For "C:\docs\report.pdf" the
                        // position is 7 and Substring(8, 18-7-1=10) gives "report.pdf". With no
                        // backslash the position is -1 and the whole string is kept.
                        int position = dlg.FileName.LastIndexOf('\\');

                        string name = "";
                        name = dlg.FileName.Substring(position + 1, dlg.FileName.Length - position - 1);

                        // Both the name and the bytes (through VALUE_BYTE) go to row 0. EndEdit
                        // then commits that row so the change is visible to the data layer.
                        this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataTable.Rows[0]["NAME_SCAN"] = name;

                        VALUE_BYTE = file;
                        mPr_Construction_Test_Manage.Pr_Construction_Test.DataTable.Rows[0].EndEdit();
                    }
                    catch (Exception ex)
                    {
                        // The full exception is shown here and then rethrown, so the outer catch
                        // shows its message a second time. The finally block closes the stream on
                        // every path, including the early returns for oversized files.
                        GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                        throw;
                    }
                    finally
                    {
                        fileOpen.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Writes the FILE_SCAN bytes to a file the user picks and can then open it with its
        /// associated program.
        /// </summary>
        private void btnDownloadFile_Click(object sender, EventArgs e)
        {
            try
            {
                string filetype = string.Empty;
                string typefile = string.Empty;
                string namefile = string.Empty;

                // The extension runs from the last '.' in NAME_SCAN to the end. For "report.pdf"
                // the position is 6 and Substring(6, 4) gives ".pdf".
                namefile = this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataTable.Rows[0]["NAME_SCAN"].ToString();
                //lay kieu file
                int position = namefile.LastIndexOf('.');
                filetype = namefile.Substring(position,namefile.Length-position);

                //Save an file
                SaveFileDialog sfdialog = new SaveFileDialog();
                sfdialog.Title = "Save an File form Database";
                sfdialog.FileName = namefile;
                sfdialog.InitialDirectory = Directory.GetCurrentDirectory();
                // The extension chooses the save dialog filter so the suggested file keeps its
                // type.
                typefile = GetFile_Type(filetype);
                if (typefile != string.Empty)
                {

                    sfdialog.Filter = typefile;
                    sfdialog.FilterIndex = 1;
                    if( sfdialog.ShowDialog() == DialogResult.OK)
                    {
                        // The bytes are whatever FILE_SCAN of the first header row holds, from the
                        // last upload or from the loaded record.
                        byte[] file = VALUE_BYTE;

                        // OpenFile creates the file at the chosen path. fsNew.Name is reused below
                        // as the path to open, which still works after Close.
                        FileStream fsNew = (FileStream)sfdialog.OpenFile();
                        fsNew.Write(file, 0, file.Length);
                        fsNew.Close();

                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_EXPORT_COMPLETED"));
                        string s = this.GARRERIAMain.ResourceManager.GetLocalizedText("MSG_EXPORT_OPEN_FILE", "Bạn có muốn mở file vừa kết xuất?");
                        if (GARRERIAMessageBox.ShowYesNoMessage(s) == DialogResult.Yes)
                        {

                            try
                            {

                                // Any failure to start the program is caught here and shown as a
                                // localized message, so it does not reach the outer catch.
                                System.Diagnostics.Process process = new System.Diagnostics.Process();

                                // Configure the process using the StartInfo properties.
                                process.StartInfo.FileName = fsNew.Name;
                                process.StartInfo.Verb = "Open";
                                process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                                process.Start();

                            }
                            catch
                            {
                                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("MSG_ERROR_OPEN_FILE"));
                            }

                        }

                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("MSG_TYPE_FILE_NOT_CONSTRUCTION"));
                }
                
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Reads and writes the attachment in FILE_SCAN of the first header row only.
        /// </summary>
        public byte[] VALUE_BYTE
        {
            get
            {
                // Returns null when there is no header row or when FILE_SCAN is DBNull.
                if (this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataTable.Rows.Count > 0 && this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataTable.Rows[0]["FILE_SCAN"] != DBNull.Value)
                {
                    return (byte[])this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataTable.Rows[0]["FILE_SCAN"];
                }
                else
                    return null;
            }
            set
            {
                // The setter does nothing when the table has no rows.
                if (this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataTable.Rows.Count > 0)
                {
                    this.mPr_Construction_Test_Manage.Pr_Construction_Test.DataTable.Rows[0]["FILE_SCAN"] = value;
                }
            }
        }

        /// <summary>
        /// Maps a file extension to a single-entry save dialog filter. The match is case-sensitive.
        /// ".PDF" and any extension not listed, such as ".bmp", fall to the all-files filter.
        /// </summary>
        private string GetFile_Type(string filetype)
        {
            string strFilter = string.Empty;

                switch (filetype)
                {
                    case ".doc":
                        strFilter = "Word(*.doc)|*.doc";
                        break;
                    case ".docx":
                        strFilter = "Word(*.docx)|*.docx";
                        break;
                    case ".xls":
                        strFilter = "Excel(*.xls)|*.xls";
                        break;
                    case ".xlsx":
                        strFilter = "Excel(*.xlsx)|*.xlsx";
                        break;
                    case ".jpg":
                        strFilter = "Jpeg(*.jpg)|*.jpg";
                        break;
                    case ".png":
                        strFilter = "Png(*.png)|*.png";
                        break;
                    case ".gif":
                        strFilter = "Gif(*.gif)|*.gif";
                        break;
                    case ".pdf":
                        strFilter = "Pdf(*.pdf)|*.pdf";
                        break;
                    case ".txt":
                        strFilter = "Text(*.txt)|*.txt";
                        break;
                    default:
                        strFilter = "ALL(*.*)|*.*";
                        break;
                }
            
            return strFilter;
        }
        #endregion

        #region DefaultDetail
        /// <summary>
        /// Changing the classification combo may add default detail rows for the current
        /// construction.
        /// </summary>
        private void txtClassify_Test_ComboChange(object sender, EventArgs e)
        {
            AddDefaultDetail();
        }

        /// <summary>
        /// Adds rows only when the classification equals Classify_Test_Type.DK and the construction
        /// code is not empty. Both EditValues are turned into strings for these checks.
        /// </summary>
        private void AddDefaultDetail()
        {
            if (this.txtClassify_Test.ComboBox.EditValue.ToString() == GARRERIA.POSBusiness.Sale.Classify_Test_Type.DK && this.txtConstruction_Id.txtID.EditValue.ToString() != string.Empty)
            {
                // The manager builds the default detail rows from the construction id.
                mPr_Construction_Test_Manage.AddDefaultDetail(this.txtConstruction_Id.txtID.EditValue.ToString());
            }
        }
        #endregion

        #region print

        /// <summary>
        /// Prints only when the toolbar allows printing and exactly one header row is loaded.
        /// </summary>
        public override void PrintRecord()
        {
            if (this.ToolBar.PrintEnable && mPr_Construction_Test_Manage.Pr_Construction_Test.DataTable.Rows.Count == 1)
            {
                // The print form is created on the first print with the current PR_KEY and then
                // reused on later calls.
                if (mFrmTranPrint == null)
                    mFrmTranPrint = new FrmPr_Construction_Test_Print(GARRERIAMain, mPr_Construction_Test_Manage.Pr_Construction_Test.TableName, mPr_Construction_Test_Manage.Pr_Construction_Test.DataTable.Rows[0]["PR_KEY"].ToString());
                mFrmTranPrint.ShowDialog();
            }
        }

        #endregion

        #region AutoGenerated Code

        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAButton btnDownloadFile;
        private GARRERIA.Base.Controls.GARRERIAButton btnUploadFile;
        private GARRERIA.Base.Controls.GARRERIATextCom txtComments;
        private GARRERIA.Base.Controls.GARRERIATextCom txtName_Scan;
        private GARRERIA.Base.Controls.GARRERIADateCom txtTran_Date;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtClassify_Test;
        private GARRERIA.Base.Controls.GARRERIATextCom txtOrganization_Test;
        private GARRERIA.Base.Controls.GARRERIATextCom txtEmployee_Test;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtEmployee_Id;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtOpinion_Organization_Test;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtOpinion_Customer;
        private GARRERIA.Base.Controls.GARRERIATextCom txtEmployee_Out;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
        private GARRERIA.Base.Controls.GARRERIATextCom txtRepresentative;
        /// <summary>
        /// Its Leave and Lookup events drive the customer fields and, on Leave, the default detail
        /// rows.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtConstruction_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtResult_Construction_Test;
        private System.Windows.Forms.GroupBox groupTest;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboType_Org_Test;
        /// <summary>
        /// Filled only by SetPr_Detail and disabled in SetControls.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom txtPr_Detail_Name;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPr_Detail_Id;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not during
            // finalization, and then lets the base form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Construction_Test));
            this.txtComments = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnUploadFile = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnDownloadFile = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtName_Scan = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTran_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtClassify_Test = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtOrganization_Test = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmployee_Test = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtOpinion_Customer = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtOpinion_Organization_Test = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtEmployee_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtEmployee_Out = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtRepresentative = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtConstruction_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cboType_Org_Test = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.groupTest = new System.Windows.Forms.GroupBox();
            this.txtResult_Construction_Test = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPr_Detail_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            this.groupBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            this.groupTest.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1047, 26);
            // 
            // groupBottom
            // 
            this.groupBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom.Appearance.Options.UseBackColor = true;
            this.groupBottom.Controls.Add(this.txtResult_Construction_Test);
            this.groupBottom.Controls.Add(this.txtEmployee_Id);
            this.groupBottom.Controls.Add(this.txtName_Scan);
            this.groupBottom.Controls.Add(this.btnDownloadFile);
            this.groupBottom.Controls.Add(this.txtOpinion_Customer);
            this.groupBottom.Controls.Add(this.btnUploadFile);
            this.groupBottom.Controls.Add(this.txtOpinion_Organization_Test);
            this.groupBottom.Controls.Add(this.txtComments);
            this.groupBottom.Controls.Add(this.txtRepresentative);
            this.groupBottom.Controls.Add(this.txtEmployee_Out);
            this.groupBottom.Location = new System.Drawing.Point(0, 324);
            this.groupBottom.Size = new System.Drawing.Size(978, 274);
            // 
            // groupBottom0
            // 
            this.groupBottom0.Location = new System.Drawing.Point(0, 598);
            this.groupBottom0.Size = new System.Drawing.Size(978, 23);
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = true;
            this.groupHeader.Controls.Add(this.txtClassify_Test);
            this.groupHeader.Controls.Add(this.txtPr_Detail_Name);
            this.groupHeader.Controls.Add(this.txtPr_Detail_Id);
            this.groupHeader.Controls.Add(this.txtTran_Date);
            this.groupHeader.Controls.Add(this.txtConstruction_Id);
            this.groupHeader.Controls.Add(this.groupTest);
            this.groupHeader.Controls.Add(this.chkActive);
            this.groupHeader.Location = new System.Drawing.Point(0, 18);
            this.groupHeader.Size = new System.Drawing.Size(978, 109);
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 127);
            this.groupGrid.Size = new System.Drawing.Size(978, 197);
            // 
            // palExtTop
            // 
            this.palExtTop.Size = new System.Drawing.Size(978, 18);
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = true;
            this.palRight.Location = new System.Drawing.Point(978, 0);
            this.palRight.Size = new System.Drawing.Size(69, 621);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 621);
            // 
            // txtComments
            // 
            this.txtComments.BackColor = System.Drawing.Color.Transparent;
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtComments.HelpText = "";
            this.txtComments.LabelLength = 130;
            this.txtComments.LabelText = "Ghi chú";
            this.txtComments.Location = new System.Drawing.Point(449, 185);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(521, 20);
            this.txtComments.TabIndex = 3;
            this.txtComments.Text = "Ghi chú";
            // 
            // btnUploadFile
            // 
            this.btnUploadFile.HelpText = "";
            this.btnUploadFile.Image = ((System.Drawing.Image)(resources.GetObject("btnUploadFile.Image")));
            this.btnUploadFile.Location = new System.Drawing.Point(12, 211);
            this.btnUploadFile.Name = "btnUploadFile";
            this.btnUploadFile.Size = new System.Drawing.Size(126, 23);
            this.btnUploadFile.TabIndex = 4;
            this.btnUploadFile.Text = "Tải lên file đính kèm";
            this.btnUploadFile.ToolTip = "Chọn danh sách số điện thoại từ danh mục đối tượng";
            this.btnUploadFile.Click += new System.EventHandler(this.btnUpLoadFile_Click);
            // 
            // btnDownloadFile
            // 
            this.btnDownloadFile.HelpText = "";
            this.btnDownloadFile.Image = ((System.Drawing.Image)(resources.GetObject("btnDownloadFile.Image")));
            this.btnDownloadFile.Location = new System.Drawing.Point(144, 211);
            this.btnDownloadFile.Name = "btnDownloadFile";
            this.btnDownloadFile.Size = new System.Drawing.Size(139, 23);
            this.btnDownloadFile.TabIndex = 4;
            this.btnDownloadFile.Text = "Tải xuống file đính kèm";
            this.btnDownloadFile.ToolTip = "Chọn danh sách số điện thoại từ danh mục đối tượng";
            this.btnDownloadFile.Click += new System.EventHandler(this.btnDownloadFile_Click);
            // 
            // txtName_Scan
            // 
            this.txtName_Scan.BackColor = System.Drawing.Color.Transparent;
            this.txtName_Scan.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtName_Scan.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtName_Scan.HelpText = "";
            this.txtName_Scan.LabelLength = 60;
            this.txtName_Scan.LabelText = "Tên file";
            this.txtName_Scan.Location = new System.Drawing.Point(289, 214);
            this.txtName_Scan.Name = "txtName_Scan";
            this.txtName_Scan.Size = new System.Drawing.Size(580, 20);
            this.txtName_Scan.TabIndex = 3;
            this.txtName_Scan.Text = "Tên file";
            // 
            // txtTran_Date
            // 
            this.txtTran_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTran_Date.HelpText = "";
            this.txtTran_Date.IsChanged = false;
            this.txtTran_Date.LabelText = "Ngày tạo";
            this.txtTran_Date.Location = new System.Drawing.Point(194, 6);
            this.txtTran_Date.Name = "txtTran_Date";
            this.txtTran_Date.Size = new System.Drawing.Size(192, 20);
            this.txtTran_Date.TabIndex = 5;
            this.txtTran_Date.Text = "Ngày tạo";
            // 
            // txtClassify_Test
            // 
            this.txtClassify_Test.BackColor = System.Drawing.Color.Transparent;
            this.txtClassify_Test.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtClassify_Test.HelpText = "";
            this.txtClassify_Test.IsChanged = false;
            this.txtClassify_Test.LabelText = "Loại kiểm tra";
            this.txtClassify_Test.Location = new System.Drawing.Point(12, 6);
            this.txtClassify_Test.Name = "txtClassify_Test";
            this.txtClassify_Test.Size = new System.Drawing.Size(176, 20);
            this.txtClassify_Test.TabIndex = 7;
            this.txtClassify_Test.Text = "Loại kiểm tra";
            this.txtClassify_Test.ComboChange += new System.EventHandler(this.txtClassify_Test_ComboChange);
            // 
            // txtOrganization_Test
            // 
            this.txtOrganization_Test.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_Test.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtOrganization_Test.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOrganization_Test.HelpText = "";
            this.txtOrganization_Test.LabelLength = 100;
            this.txtOrganization_Test.LabelText = "Tên đơn vị kiểm tra";
            this.txtOrganization_Test.Location = new System.Drawing.Point(213, 19);
            this.txtOrganization_Test.Name = "txtOrganization_Test";
            this.txtOrganization_Test.Size = new System.Drawing.Size(390, 20);
            this.txtOrganization_Test.TabIndex = 8;
            this.txtOrganization_Test.Text = "Tên đơn vị kiểm tra";
            // 
            // txtEmployee_Test
            // 
            this.txtEmployee_Test.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_Test.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmployee_Test.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmployee_Test.HelpText = "";
            this.txtEmployee_Test.LabelText = "NV kiểm tra";
            this.txtEmployee_Test.Location = new System.Drawing.Point(609, 19);
            this.txtEmployee_Test.Name = "txtEmployee_Test";
            this.txtEmployee_Test.Size = new System.Drawing.Size(343, 20);
            this.txtEmployee_Test.TabIndex = 8;
            this.txtEmployee_Test.Text = "NV kiểm tra";
            // 
            // txtOpinion_Customer
            // 
            this.txtOpinion_Customer.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtOpinion_Customer.HelpText = "";
            this.txtOpinion_Customer.LabelLength = 958;
            this.txtOpinion_Customer.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtOpinion_Customer.LabelText = "Kiến nghị của khách hàng";
            this.txtOpinion_Customer.Location = new System.Drawing.Point(12, 11);
            this.txtOpinion_Customer.Name = "txtOpinion_Customer";
            this.txtOpinion_Customer.Size = new System.Drawing.Size(958, 65);
            this.txtOpinion_Customer.TabIndex = 9;
            this.txtOpinion_Customer.Text = "Kiến nghị của khách hàng";
            // 
            // txtOpinion_Organization_Test
            // 
            this.txtOpinion_Organization_Test.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtOpinion_Organization_Test.HelpText = "";
            this.txtOpinion_Organization_Test.LabelLength = 958;
            this.txtOpinion_Organization_Test.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtOpinion_Organization_Test.LabelText = "Đánh giá chung và kiến nghị của đơn vị kiểm tra";
            this.txtOpinion_Organization_Test.Location = new System.Drawing.Point(12, 82);
            this.txtOpinion_Organization_Test.Name = "txtOpinion_Organization_Test";
            this.txtOpinion_Organization_Test.Size = new System.Drawing.Size(958, 71);
            this.txtOpinion_Organization_Test.TabIndex = 9;
            this.txtOpinion_Organization_Test.Text = "Đánh giá chung và kiến nghị của đơn vị kiểm tra";
            // 
            // txtEmployee_Id
            // 
            this.txtEmployee_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_Id.Condition = "";
            this.txtEmployee_Id.DisplayName = "";
            this.txtEmployee_Id.HelpText = "";
            this.txtEmployee_Id.IsChanged = false;
            this.txtEmployee_Id.LabelLength = 120;
            this.txtEmployee_Id.LabelText = "NV bảo dưỡng nội bộ";
            this.txtEmployee_Id.Location = new System.Drawing.Point(12, 159);
            this.txtEmployee_Id.Name = "txtEmployee_Id";
            this.txtEmployee_Id.Size = new System.Drawing.Size(431, 20);
            this.txtEmployee_Id.TabIndex = 10;
            this.txtEmployee_Id.Text = "NV bảo dưỡng nội bộ";
            this.txtEmployee_Id.TextIDLength = 61;
            this.txtEmployee_Id.TextNameLength = 250;
            this.txtEmployee_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtEmployee_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtEmployee_Out
            // 
            this.txtEmployee_Out.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_Out.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmployee_Out.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmployee_Out.HelpText = "";
            this.txtEmployee_Out.LabelLength = 130;
            this.txtEmployee_Out.LabelText = "NV bảo dưỡng thuê ngoài";
            this.txtEmployee_Out.Location = new System.Drawing.Point(449, 159);
            this.txtEmployee_Out.Name = "txtEmployee_Out";
            this.txtEmployee_Out.Size = new System.Drawing.Size(521, 20);
            this.txtEmployee_Out.TabIndex = 8;
            this.txtEmployee_Out.Text = "NV bảo dưỡng thuê ngoài";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 75;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(875, 314);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(95, 20);
            this.chkActive.TabIndex = 11;
            this.chkActive.Text = "Active";
            // 
            // txtRepresentative
            // 
            this.txtRepresentative.BackColor = System.Drawing.Color.Transparent;
            this.txtRepresentative.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRepresentative.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtRepresentative.HelpText = "";
            this.txtRepresentative.LabelLength = 120;
            this.txtRepresentative.LabelText = "Người đại diện";
            this.txtRepresentative.Location = new System.Drawing.Point(12, 185);
            this.txtRepresentative.Name = "txtRepresentative";
            this.txtRepresentative.Size = new System.Drawing.Size(431, 20);
            this.txtRepresentative.TabIndex = 8;
            this.txtRepresentative.Text = "Người đại diện";
            // 
            // txtConstruction_Id
            // 
            this.txtConstruction_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtConstruction_Id.Condition = "";
            this.txtConstruction_Id.DisplayName = "";
            this.txtConstruction_Id.HelpText = "";
            this.txtConstruction_Id.IsChanged = false;
            this.txtConstruction_Id.LabelText = "Công trình";
            this.txtConstruction_Id.Location = new System.Drawing.Point(392, 6);
            this.txtConstruction_Id.Name = "txtConstruction_Id";
            this.txtConstruction_Id.Size = new System.Drawing.Size(575, 20);
            this.txtConstruction_Id.TabIndex = 10;
            this.txtConstruction_Id.Text = "Công trình";
            this.txtConstruction_Id.TextIDLength = 95;
            this.txtConstruction_Id.TextNameLength = 400;
            this.txtConstruction_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtConstruction_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cboType_Org_Test
            // 
            this.cboType_Org_Test.BackColor = System.Drawing.Color.Transparent;
            this.cboType_Org_Test.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboType_Org_Test.HelpText = "";
            this.cboType_Org_Test.IsChanged = false;
            this.cboType_Org_Test.LabelText = "Loại kiểm tra";
            this.cboType_Org_Test.Location = new System.Drawing.Point(6, 19);
            this.cboType_Org_Test.Name = "cboType_Org_Test";
            this.cboType_Org_Test.Size = new System.Drawing.Size(201, 20);
            this.cboType_Org_Test.TabIndex = 7;
            this.cboType_Org_Test.Text = "Loại kiểm tra";
            // 
            // groupTest
            // 
            this.groupTest.Controls.Add(this.cboType_Org_Test);
            this.groupTest.Controls.Add(this.txtOrganization_Test);
            this.groupTest.Controls.Add(this.txtEmployee_Test);
            this.groupTest.Location = new System.Drawing.Point(12, 58);
            this.groupTest.Name = "groupTest";
            this.groupTest.Size = new System.Drawing.Size(958, 46);
            this.groupTest.TabIndex = 12;
            this.groupTest.TabStop = false;
            this.groupTest.Text = "Kiểm tra";
            // 
            // txtResult_Construction_Test
            // 
            this.txtResult_Construction_Test.BackColor = System.Drawing.Color.Transparent;
            this.txtResult_Construction_Test.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtResult_Construction_Test.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtResult_Construction_Test.HelpText = "";
            this.txtResult_Construction_Test.LabelLength = 100;
            this.txtResult_Construction_Test.LabelText = "Kết quả tổng thể";
            this.txtResult_Construction_Test.Location = new System.Drawing.Point(12, 240);
            this.txtResult_Construction_Test.Name = "txtResult_Construction_Test";
            this.txtResult_Construction_Test.Size = new System.Drawing.Size(952, 20);
            this.txtResult_Construction_Test.TabIndex = 3;
            this.txtResult_Construction_Test.Text = "Kết quả tổng thể";
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.LabelText = "Mã khách hàng";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(12, 32);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(176, 20);
            this.txtPr_Detail_Id.TabIndex = 8;
            this.txtPr_Detail_Id.Text = "Mã khách hàng";
            // 
            // txtPr_Detail_Name
            // 
            this.txtPr_Detail_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Name.HelpText = "";
            this.txtPr_Detail_Name.LabelText = "Tên khách hàng";
            this.txtPr_Detail_Name.Location = new System.Drawing.Point(194, 32);
            this.txtPr_Detail_Name.Name = "txtPr_Detail_Name";
            this.txtPr_Detail_Name.Size = new System.Drawing.Size(776, 20);
            this.txtPr_Detail_Name.TabIndex = 8;
            this.txtPr_Detail_Name.Text = "Tên khách hàng";
            // 
            // FrmPr_Construction_Test
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1047, 647);
            this.Name = "FrmPr_Construction_Test";
            this.Text = "FrmPr_Construction_Test";
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            this.groupBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            this.groupTest.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }

}
