/*
 * A WinForms edit-list screen that shows the step rows of one parent item in a grid. From it the
 * user can reload those rows, add rows, look up step and step-type values in grid cells, and copy
 * steps from another chosen item. The main constructor must call LoadData first: on that call
 * mData is null, so LoadData only creates the business object and registers it as DataObject,
 * which SetControls and BindGrid then read. Later reloads copy txtID's value into mData.Item_ID
 * before calling mData.LoadData. They are started by txtID's Leave or Lookup events when the value
 * changed, or by the navAdd button.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI.Common;
using GARRERIA.HRMBusiness.PR_ITEM;

namespace GARRERIA.HRMUI.PR_ITEM
{
    /// <summary>
    /// Summary description for FrmPr_Item_Step.
    /// </summary>
    public class FrmPr_Item_Step : Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object held in DataObject; it stays null until the first
        /// LoadData call.
        /// </summary>
        private Pr_Item_Step mData;
        private System.ComponentModel.IContainer components;
        private Base.Controls.GARRERIANameIDCom txtID;
        private GARRERIA.Base.Controls.GARRERIAButton navAdd;
        private GARRERIA.Base.Controls.GARRERIAButton ntnCopy;
        /// <summary>
        /// Holds the last non-null txtID value read by NewRecord or navAdd_Click, and stays empty
        /// until one of them runs.
        /// </summary>
        private string mParentKeyValue = string.Empty;

        /// <summary>
        /// Builds only the controls: LoadData is not called, so mData stays null with this
        /// constructor.
        /// </summary>
        public FrmPr_Item_Step()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public FrmPr_Item_Step(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Order matters: SetControls and BindGrid read mData.DataSet, which exists only after
            // this first LoadData call has created mData.
            LoadData();
            SetControls();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// Hàm binds the grid.
        /// </summary>
        public void BindGrid()
        {
            // The grid is built over mData's own dataset and table, so it shows whatever rows the
            // business object holds.
            grid.CreateGrid(mData.DataSet, mData.DataTable, mData.TableName);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Pr_Item_Step.STEP_ID));
            // Each of the two flags compares a Language enum value with 1, so a flag is true only
            // when that language's enum value is 1.
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Item_Step.STEP_NAME),
                                ((int)GARRERIA.Base.Enum.Language.Vietnamese == 1),
                                ((int)GARRERIA.Base.Enum.Language.English == 1));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Pr_Item_Step.STEPTYPE_ID));
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Item_Step.STEPTYPE_NAME),
                                ((int)GARRERIA.Base.Enum.Language.Vietnamese == 1),
                                ((int)GARRERIA.Base.Enum.Language.English == 1));
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Item_Step.DESCRIPTION),
                                ((int)GARRERIA.Base.Enum.Language.Vietnamese == 1),
                                ((int)GARRERIA.Base.Enum.Language.English == 1));
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Item_Step.REMARK),
                                ((int)GARRERIA.Base.Enum.Language.Vietnamese == 1),
                                ((int)GARRERIA.Base.Enum.Language.English == 1));
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Item_Step.ALLOW_SETMEALID),
                                ((int)GARRERIA.Base.Enum.Language.Vietnamese == 1),
                                ((int)GARRERIA.Base.Enum.Language.English == 1));
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Item_Step.SHIFT_ID),
                                ((int)GARRERIA.Base.Enum.Language.Vietnamese == 1),
                                ((int)GARRERIA.Base.Enum.Language.English == 1));
            // SORTINDEX is the only numeric column, and BindData runs last, after every column has
            // been configured.
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Item_Step.SORTINDEX));
            grid.BindData();
        }

        /// <summary>
        /// This method fills all the related field from the entity objects;
        /// </summary>
        public override void SetControls()
        {
            #region INFORMATION
            // Ties txtID to Pr_Item.ITEM_ID in mData.DataSet, so the header code field and the
            // dataset share the parent key.
            txtID.Set(GARRERIAMain,
                    mData.DataSet,
                    Pr_Item.ITEM_ID,
                    ((int)GARRERIA.Base.Enum.Language.Vietnamese == 1));
            #endregion
        }

        /// <summary>
        /// This method retrieves the object from database using the key values on the screen
        /// </summary>
        public override void LoadData()
        {
            // The first call creates the object. Every later call takes the reload branch.
            if (mData == null)
            {
                DataObject = new Pr_Item_Step(GARRERIAMain);
                mData = (Pr_Item_Step)DataObject;
            }
            else
            {
                // Item_ID is assigned before mData.LoadData, so that call sees the code now in
                // txtID.
                mData.Item_ID = (txtID.txtID.EditValue).ToString();
                mData.LoadData();
            }
        }

        public override void NewRecord()
        {
            // A null EditValue does nothing and shows no message. An empty value shows an error
            // naming the item-code field. For example, "IT01" sets mParentKeyValue and
            // mData.Item_ID to "IT01" and then adds the row.
            if (txtID.txtID.EditValue != null)
            {
                mParentKeyValue = (txtID.txtID.EditValue).ToString();
                if (mParentKeyValue.Length > 0)
                {
                    mData.Item_ID = mParentKeyValue;
                    // The parent key is placed on the business object before the base class
                    // creates the new row.
                    base.NewRecord();
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Pr_Item.Collumns, Pr_Item.ITEM_ID));
                }
            }
        }

        /// <summary>
        /// oTen_Leave and oTen_Lookup are shared handlers for GARRERIANameIDCom controls, and only
        /// the one named txtID (matched in any case) triggers a reload.
        /// </summary>
        private void oTen_Leave(object sender, EventArgs e)
        {
            // ProcessMa resolves the typed code. IsChanged then decides whether anything more
            // happens.
            try
            {
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).IsChanged)
                {
                    // EndCurrentEdit commits any pending binding edit to the current row before a
                    // reload can replace the data.
                    this.BindingContext[mData.DataSet, mData.TableName].EndCurrentEdit();
                    if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Name.ToUpper() == "TXTID")
                    {
                        LoadData();
                    }
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                // The more specific GARRERIAException is caught first. Both branches hand the
                // error to the shared exception manager, so nothing escapes the event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Mirrors oTen_Leave, but starts from the control's lookup action (ProcessLookup) instead
        /// of leaving the field.
        /// </summary>
        private void oTen_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[mData.DataSet, mData.TableName].EndCurrentEdit();
                    if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Name.ToUpper() == "TXTID")
                    {
                        LoadData();
                    }
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The column's field name is upper-cased and compared with the field constants. Only the
        /// step and step-type columns open a lookup, and any other column is ignored. The two
        /// arrays pair grid columns with source columns by position, so STEP_ID is filled from
        /// Pr_Step.STEP_ID and STEP_NAME from Pr_Step.STEP_NAME.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                string fieldName = ncol.FieldName.ToUpper();
                if (fieldName.Equals(Pr_Item_Step.STEP_ID))
                {
                    ProcessLookupColumn(sendgrid, textbox, Pr_Item_Step.CONSTRAINTNAME.PR_ITEM_STEP_PR_STEP, GARRERIA.HRMBusiness.Common.HRMConstants.CONSTRAINTNAME.PK_PR_STEP, nrow, ncol, new string[] { Pr_Item_Step.STEP_ID, Pr_Item_Step.STEP_NAME }, new string[] { Pr_Step.STEP_ID, Pr_Step.STEP_NAME });
                }
                else if (fieldName.Equals(Pr_Item_Step.STEPTYPE_ID))
                {
                    // Here both arrays list Pr_Item_Step's STEPTYPE_ID and STEPTYPE_NAME, so each
                    // value goes to the grid column of the same name.
                    ProcessLookupColumn(sendgrid, textbox, Pr_Item_Step.CONSTRAINTNAME.PR_ITEM_STEP_PR_STEPTYPE, GARRERIA.HRMBusiness.Common.HRMConstants.CONSTRAINTNAME.PK_PR_STEPTYPE, nrow, ncol, new string[] { Pr_Item_Step.STEPTYPE_ID, Pr_Item_Step.STEPTYPE_NAME }, new string[] { Pr_Item_Step.STEPTYPE_ID, Pr_Item_Step.STEPTYPE_NAME });
                }
            }
            catch (Exception ex)
            {
                // Any failure during the lookup is passed to the exception manager instead of
                // reaching the grid.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// This function returns the DataList form specified according to the given table name
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the list form type for a lookup table through GetTypeDic.
            // GetFrmDicEditDetail does the same for the detail form.
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// This function returns the EditDetial form specified according to the given table name
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Uses the same key checks as NewRecord, but reloads instead of adding. Because mData
        /// already exists by now, LoadData takes its reload branch.
        /// </summary>
        private void navAdd_Click(object sender, EventArgs e)
        {
            if (txtID.txtID.EditValue != null)
            {
                mParentKeyValue = (txtID.txtID.EditValue).ToString();
                if (mParentKeyValue.Length > 0)
                {
                    LoadData();
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Pr_Item.Collumns, Pr_Item.ITEM_ID));
                }
            }
        }

        private void ntnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // The code must be non-blank after Trim, so "  " shows BC_ITEM_NULL. Any exception
                // in this handler, a null EditValue included, ends in the bare catch and shows
                // PR_ITEM_ERROR.
                if (((txtID.txtID.EditValue).ToString().Trim().Length > 0))
                {
                    FrmItemSelected frm = new FrmItemSelected(GARRERIAMain);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // If the dialog returns OK with an empty item ID, nothing is copied and no
                        // message appears.
                        if (frm.mItemID.Length > 0)
                        {
                            // CopyData receives the selected source item's ID. Success and failure
                            // are both reported through ShowErrorMessage, each with its own
                            // localized key.
                            if (mData.CopyData(frm.mItemID) == true)
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("COPY_SUCCESTED"));
                            else
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("COPY_FAIL"));
                        }
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("BC_ITEM_NULL"));
                }
            }
            catch
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("PR_ITEM_ERROR"));
            }
        }


        #region Code được phát sinh bởi Windown Form Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, and the base form is
            // always disposed afterwards.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Item_Step));
            this.txtID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.navAdd = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ntnCopy = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 192);
            this.groupGrid.Size = new System.Drawing.Size(1026, 355);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(330, 192);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(8, 192);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.ntnCopy);
            this.groupTop.Controls.Add(this.navAdd);
            this.groupTop.Controls.Add(this.txtID);
            this.groupTop.Size = new System.Drawing.Size(330, 677);
            // 
            // txtID
            // 
            this.txtID.BackColor = System.Drawing.Color.Transparent;
            this.txtID.HelpText = "";
            this.txtID.IsChanged = false;
            this.txtID.LabelText = "Mã lộ trình";
            this.txtID.Location = new System.Drawing.Point(3, 116);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(548, 23);
            this.txtID.TabIndex = 0;
            this.txtID.Text = "Mã lộ trình";
            this.txtID.TextIDLength = 20;
            this.txtID.TextNameLength = 50;
            this.txtID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.oTen_Lookup);
            this.txtID.Leave += new System.EventHandler(this.oTen_Leave);
            // 
            // navAdd
            // 
            this.navAdd.HelpText = "";
            this.navAdd.Image = ((System.Drawing.Image)(resources.GetObject("navAdd.Image")));
            this.navAdd.Location = new System.Drawing.Point(73, 151);
            this.navAdd.Name = "navAdd";
            this.navAdd.Size = new System.Drawing.Size(82, 29);
            this.navAdd.TabIndex = 29;
            this.navAdd.Text = "Nạp dữ liệu";
            this.navAdd.Click += new System.EventHandler(this.navAdd_Click);
            // 
            // ntnCopy
            // 
            this.ntnCopy.HelpText = "";
            this.ntnCopy.Image = ((System.Drawing.Image)(resources.GetObject("ntnCopy.Image")));
            this.ntnCopy.Location = new System.Drawing.Point(229, 151);
            this.ntnCopy.Name = "ntnCopy";
            this.ntnCopy.Size = new System.Drawing.Size(97, 29);
            this.ntnCopy.TabIndex = 30;
            this.ntnCopy.Text = "Copy bước";
            this.ntnCopy.Click += new System.EventHandler(this.ntnCopy_Click);
            // 
            // FrmPr_Item_Step
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1026, 547);
            this.Name = "FrmPr_Item_Step";
            this.Text = "Lộ trình";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
