/*
 * Edits the stored calculation settings for one grid column: a formula, a tooltip note, display
 * indexes and flags, held in a Sys_Form_Calculation row keyed by the column's Name. The
 * constructor loads that row, or starts a new one when none exists, binds the editors to it and
 * fills the read-only id and label editors from the column. The formula buttons copy the memo text
 * into the column's UnboundExpression, open the grid's expression editor and write an accepted
 * result back to the memo and row. The OK and validate buttons save the row, build a sectioned
 * tooltip from the formula and note, assign it to the column and set DialogResult to OK; validate
 * also asks the parent list form to recalculate.
 */
namespace GARRERIA.Base.Business
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FrmSys_Form_Calculation_New : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// The live grid column being edited; the handlers write its UnboundExpression and ToolTip
        /// directly and read the other columns of its View.
        /// </summary>
        private GridColumn gridColumn1 = null;
        /// <summary>
        /// Typed alias of base.DataObject, assigned only in LoadData; every handler reads and saves
        /// the calculation row through it.
        /// </summary>
        private Sys_Form_Calculation DataObject1;
        private IContainer components = null;
        private GARRERIATextCom ftxtMENU_CAPTION;
        private GARRERIATextCom ftxtGRID_COLUMN_ID;
        private GARRERIAMemoCom fmemGRID_EXPRESSION;
        private GARRERIAMemoCom fmemMENU_TOOLTIP;
        private GARRERIACheckCom fchkIS_CALC_AFTER_INQUIRY;
        private GARRERIACheckCom fchkON_POPUP;
        private GARRERIANumericCom fnudMENU_INDEX;
        private GARRERIACheckCom fchkIS_CALC_MULTILINE;
        private GARRERIANumericCom fnudLABEL_MENU_INDEX;
        private GARRERIATextCom ftxtLABEL_CAPTION;
        private GARRERIAShadowPanel shadowPanel2;
        private GARRERIAShadowPanel shadowPanel3;
        private GARRERIAShadowPanel shadowPanel4;
        private SplitContainer splitContainer1;
        private GARRERIAShadowPanel shadowPanel1;
        private GARRERIAButton btnValidateCode;
        private GARRERIAButton frbtOk;
        private GARRERIAButton scbbutRun;
        private GARRERIAShadowPanel shadowPanel5;
        private GARRERIAShadowPanel shadowPanel7;
        private GARRERIAShadowPanel shadowPanel6;
        private GARRERIAButton scbbutRunExpression;
        private GARRERIAButton frbtCancel;
        private string _FormName = string.Empty;
        private string _GridColumnName = string.Empty;
        private string _MENU_TOOLTIP = string.Empty;
        /// <summary>
        /// Holds the tooltip text last built by the OK or validate handler, the same text assigned
        /// to gridColumn1.ToolTip; it stays empty until one of them succeeds.
        /// </summary>
        public string Tooltip = string.Empty;

        /// <summary>
        /// Builds only the controls; no data object, grid column or parent form is set on this
        /// path.
        /// </summary>
        public FrmSys_Form_Calculation_New()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The column fields are stored before InitializeComponent. BinControls needs
        /// base.DataObject, which this class creates only in LoadData, so DataObject1 must already
        /// be assigned when FormNamePara is set below.
        /// </summary>
        public FrmSys_Form_Calculation_New(GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataEditList frm, string formName, GridColumn gridColumn) : base(ftsmain, false, string.Empty)
        {
            this._FormName = formName;
            base.FrmParent = frm;
            base.IdValue = gridColumn.Name;
            this._GridColumnName = gridColumn.Name;
            this.gridColumn1 = gridColumn;
            this.InitializeComponent();
            base.LoadLayout();
            base.LayoutItems();
            base.BinControls();
            this.DataObject1.FormNamePara = formName;
            this.DataObject1.ColumnName = gridColumn.Name;
            // Loads the stored settings keyed by the column's Name, the same value used for
            // IdValue and GRID_COLUMN_ID.
            this.DataObject1.LoadDataByFieldId(gridColumn.Name);
            // Written after the load so the bound id editor shows the column Name even for a new
            // record; the label caption editor has no binding and only displays the column's
            // current Caption.
            this.ftxtGRID_COLUMN_ID.Textbox.EditValue = gridColumn.Name;
            this.ftxtLABEL_CAPTION.Textbox.EditValue = gridColumn.Caption;
            // No stored row means the column has no calculation yet; a new record is started and
            // FlagNew lets UpdateInfo enable the caption editor.
            if (this.DataObject1.DataTable.Rows.Count == 0)
            {
                this.NewRecord();
                base.FlagNew = true;
            }
            this.SetControls();
        }

        /// <summary>
        /// Binds nine editors to same-named columns of DataObject.TableName in the DataSet. These
        /// bindings use the default OnValidation mode, so edited values reach the row when focus
        /// leaves an editor. ftxtLABEL_CAPTION is not bound.
        /// </summary>
        public override void BinControls()
        {
            this.ftxtMENU_CAPTION.Textbox.DataBindings.Add("EditValue", base.DataObject.DataSet, DataObject.TableName + ".MENU_CAPTION");
            this.ftxtGRID_COLUMN_ID.Textbox.DataBindings.Add("EditValue", base.DataObject.DataSet, DataObject.TableName + ".GRID_COLUMN_ID");
            this.fmemGRID_EXPRESSION.Memo.DataBindings.Add("EditValue", base.DataObject.DataSet, DataObject.TableName + ".GRID_EXPRESSION");
            this.fmemMENU_TOOLTIP.Memo.DataBindings.Add("EditValue", base.DataObject.DataSet, DataObject.TableName + ".MENU_TOOLTIP");
            this.fchkIS_CALC_AFTER_INQUIRY.CheckBox.DataBindings.Add("EditValue", base.DataObject.DataSet, DataObject.TableName + ".IS_CALC_AFTER_INQUIRY");
            this.fnudLABEL_MENU_INDEX.NumericTextBox.DataBindings.Add("EditValue", base.DataObject.DataSet, DataObject.TableName + ".LABEL_MENU_INDEX");
            this.fnudMENU_INDEX.NumericTextBox.DataBindings.Add("EditValue", base.DataObject.DataSet, DataObject.TableName + ".MENU_INDEX");
            this.fchkIS_CALC_MULTILINE.CheckBox.DataBindings.Add("EditValue", base.DataObject.DataSet, DataObject.TableName + ".IS_CALC_MULTILINE");
            this.fchkON_POPUP.CheckBox.DataBindings.Add("EditValue", base.DataObject.DataSet, DataObject.TableName + ".ON_POPUP");
        }

        /// <summary>
        /// Creates the data object the base form works on and keeps a typed reference; BinControls
        /// and the constructor both depend on this having run first.
        /// </summary>
        public override void LoadData()
        {
            base.DataObject = new Sys_Form_Calculation(base.GARRERIAMain, false);
            this.DataObject1 = (Sys_Form_Calculation) base.DataObject;
        }

        public override void SetControls()
        {
            this.ftxtMENU_CAPTION.SetCase(false);
            this.ftxtMENU_CAPTION.SetTextLength(base.DataObject.GetFieldInfo("MENU_CAPTION"));
            this.ftxtGRID_COLUMN_ID.SetCase(false);
            this.ftxtGRID_COLUMN_ID.SetTextLength(base.DataObject.GetFieldInfo("GRID_COLUMN_ID"));
            // The formula memo gets initial focus; id, label caption, menu caption and label index
            // are read-only, so they change only through code.
            base.FocusControl = this.fmemGRID_EXPRESSION;
            this.ftxtMENU_CAPTION.Textbox.Properties.ReadOnly = true;
            this.ftxtLABEL_CAPTION.Textbox.Properties.ReadOnly = true;
            this.ftxtGRID_COLUMN_ID.Textbox.Properties.ReadOnly = true;
            this.fnudLABEL_MENU_INDEX.NumericTextBox.Properties.ReadOnly = true;
            // The constant conditions leave only Save and Save-and-close visible among these
            // items; save-new, note, new, copy and refresh are hidden.
            base.toolbar.SaveNewVisible = false ? BarItemVisibility.Always : BarItemVisibility.Never;
            base.toolbar.SaveVisible = true ? BarItemVisibility.Always : BarItemVisibility.Never;
            base.toolbar.SaveCloseVisible = true ? BarItemVisibility.Always : BarItemVisibility.Never;
            base.toolbar.ShowNoteVisible = false ? BarItemVisibility.Always : BarItemVisibility.Never;
            base.toolbar.NewVisible = false ? BarItemVisibility.Always : BarItemVisibility.Never;
            base.toolbar.CopyVisible = false ? BarItemVisibility.Always : BarItemVisibility.Never;
            base.toolbar.RefreshVisible = false ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        /// <summary>
        /// Enables the menu caption editor only for a new record; its textbox stays read-only from
        /// SetControls.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (base.FlagNew)
            {
                this.ftxtMENU_CAPTION.Enabled = true;
            }
            else
            {
                this.ftxtMENU_CAPTION.Enabled = false;
            }
        }

        /// <summary>
        /// Shared by both formula buttons. When the IS_CALC_AFTER_INQUIRY box is checked it only
        /// shows an error and leaves the column untouched.
        /// </summary>
        private void scbbutRun_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.fchkIS_CALC_AFTER_INQUIRY.CheckBox.Checked)
                {
                    GARRERIAMessageBox.ShowErrorMessage("Sử dụng tooltip đã tồn tại.");
                }
                else
                {
                    GARRERIAButton button = sender as GARRERIAButton;
                    if (button != null)
                    {
                        // Only scbbutRun carries the TOOLTIP tag; string.Equals returns false for
                        // the other button's null Tag, so only scbbutRun opens the editor in
                        // Standard mode. The mode is reset to Default after the editor returns
                        // either way.
                        if ("TOOLTIP".Equals(((Control) button).Tag))
                        {
                            this.gridColumn1.View.OptionsBehavior.UnboundColumnExpressionEditorMode = ExpressionEditorMode.Standard;
                        }
                    }
                    // The memo text is put on the column so the editor opens on the saved formula;
                    // the lines after the editor call read what it left on the column.
                    string str = this.fmemGRID_EXPRESSION.Memo.EditValue.ToString();
                    this.gridColumn1.UnboundExpression = str;
                    this.gridColumn1.View.ShowUnboundExpressionEditor(this.gridColumn1);
                    this.gridColumn1.View.OptionsBehavior.UnboundColumnExpressionEditorMode = ExpressionEditorMode.Default;
                    // A changed expression means the user accepted an edit in the editor. The new
                    // text is copied into both the memo and row 0, and EndEdit commits it to the
                    // DataTable. The column's expression is then cleared, so it only holds a
                    // formula while the editor is open. If the user cancels or makes no change,
                    // the temporary expression is cleared from the column as well.
                    if (str != this.gridColumn1.UnboundExpression)
                    {
                        str = this.gridColumn1.UnboundExpression;
                        this.fmemGRID_EXPRESSION.Memo.EditValue = str;
                        this.DataObject1.DataTable.Rows[0]["GRID_EXPRESSION"] = str;
                        this.DataObject1.DataTable.Rows[0].EndEdit();
                        this.gridColumn1.UnboundExpression = string.Empty;
                        this.fmemMENU_TOOLTIP.Focus();
                    }
                    // Clears the column's expression on every path so it holds no formula once the
                    // editor is done.
                    this.gridColumn1.UnboundExpression = string.Empty;
                }
            }
            catch (Exception exception)
            {
                GARRERIAMessageBox.ShowErrorMessage(exception.Message);
                // Besides showing the message, this sets the global DevExpress compatibility mode
                // to Latest, which applies beyond this form.
                WindowsFormsSettings.DefaultSettingsCompatibilityMode = SettingsCompatibilityMode.Latest;
            }
        }

        public override void UpdateAndClose()
        {
            base.UpdateAndClose();
        }

        /// <summary>
        /// Sets DialogResult to Cancel without calling UpdateData, so nothing is saved here.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving comes first; if UpdateData throws, no tooltip is built and DialogResult
                // stays unset, so the form stays open with the error shown.
                this.DataObject1.UpdateData();
                // The tooltip starts with FieldName, the literal "_DESCRIPTION" and Caption run
                // together; each later section starts and ends with a newline.
                this.Tooltip = this.gridColumn1.FieldName + "_DESCRIPTION" + this.gridColumn1.Caption;
                if (this.fmemGRID_EXPRESSION.Memo.EditValue != null)
                {
                    string strOld;
                    if (this.fmemGRID_EXPRESSION.Memo.EditValue.ToString() != string.Empty)
                    {
                        strOld = this.fmemGRID_EXPRESSION.Memo.EditValue.ToString();
                        this.Tooltip = this.Tooltip + "\nCÔNG THỨC:\n" + strOld + "\n";
                        foreach (GridColumn column in this.gridColumn1.View.Columns)
                        {
                            // Each "[FieldName]" reference becomes that column's Caption. Example:
                            // "[QTY]*[PRICE]" with captions Qty and Price gives "Qty*Price"; a
                            // bracketed name matching no column in the View stays as written.
                            strOld = strOld.Replace("[" + column.FieldName + "]", column.Caption);
                        }
                        this.Tooltip = this.Tooltip + "\nTẠI THỜI ĐIỂM:\n" + strOld + "\n";
                    }
                }
                // The note section is added only when the tooltip memo holds non-empty text; null
                // and empty both skip it.
                if (this.fmemMENU_TOOLTIP.Memo.EditValue != null)
                {
                    if (this.fmemMENU_TOOLTIP.Memo.EditValue.ToString() != string.Empty)
                    {
                        this.Tooltip = this.Tooltip + "\nCHÚ THÍCH THÊM:\n" + this.fmemMENU_TOOLTIP.Memo.EditValue.ToString() + "\n";
                    }
                }
                this.gridColumn1.ToolTip = this.Tooltip;
                base.DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                GARRERIAMessageBox.ShowErrorMessage(exception.Message);
            }
        }

        /// <summary>
        /// Same save and tooltip steps as OK, with the parent's ExpressionCalculation between them,
        /// inside a wait dialog hidden on success and failure. FrmParent must be an
        /// FrmDataEditList, as the main constructor stores; any other type throws into the catch.
        /// </summary>
        private void btnValidateCode_Click(object sender, EventArgs e)
        {
            try
            {
                // Moving focus to the id box lets the memo bindings validate and push pending text
                // into the row before UpdateData saves it.
                this.ftxtGRID_COLUMN_ID.Focus();
                base.GARRERIAMain.WaitDialogShow("Đang kiểm tra...", "", 0, 0);
                this.DataObject1.UpdateData();
                base.GARRERIAMain.WaitDialogSetCaption("Đang tạo tooltip...");
                ((GARRERIA.Base.Forms.FrmDataEditList) this.FrmParent).ExpressionCalculation();
                this.Tooltip = this.gridColumn1.FieldName + "_DESCRIPTION" + this.gridColumn1.Caption;
                if (this.fmemGRID_EXPRESSION.Memo.EditValue != null)
                {
                    string strOld;
                    if (this.fmemGRID_EXPRESSION.Memo.EditValue.ToString() != string.Empty)
                    {
                        strOld = this.fmemGRID_EXPRESSION.Memo.EditValue.ToString();
                        this.Tooltip = this.Tooltip + "\nCÔNG THỨC:\n" + strOld + "\n";
                        foreach (GridColumn column in this.gridColumn1.View.Columns)
                        {
                            strOld = strOld.Replace("[" + column.FieldName + "]", column.Caption);
                        }
                        this.Tooltip = this.Tooltip + "\nTẠI THỜI ĐIỂM:\n" + strOld + "\n";
                    }
                }
                if (this.fmemMENU_TOOLTIP.Memo.EditValue != null)
                {
                    if (this.fmemMENU_TOOLTIP.Memo.EditValue.ToString() != string.Empty)
                    {
                        this.Tooltip = this.Tooltip + "\nCHÚ THÍCH THÊM:\n" + this.fmemMENU_TOOLTIP.Memo.EditValue.ToString() + "\n";
                    }
                }
                this.gridColumn1.ToolTip = this.Tooltip;
                base.DialogResult = DialogResult.OK;
                base.GARRERIAMain.WaitDialogHide();
            }
            catch (Exception exception)
            {
                base.GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(exception.Message);
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: a button bar and a field panel docked at the top, then a horizontal split
        /// filling the rest with the formula memo and its two buttons above and the tooltip memo
        /// below. Both formula buttons share scbbutRun_Click; the two index editors accept -1 to
        /// 100000.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GARRERIA.Base.Business.FrmSys_Form_Calculation_New));
            this.ftxtGRID_COLUMN_ID = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ftxtMENU_CAPTION = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.fmemGRID_EXPRESSION = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.fmemMENU_TOOLTIP = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.fchkIS_CALC_AFTER_INQUIRY = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.fchkON_POPUP = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.fnudLABEL_MENU_INDEX = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.fchkIS_CALC_MULTILINE = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.fnudMENU_INDEX = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ftxtLABEL_CAPTION = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.shadowPanel2 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.shadowPanel4 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.shadowPanel3 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.shadowPanel1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.btnValidateCode = new GARRERIA.Base.Controls.GARRERIAButton();
            this.frbtCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.frbtOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.shadowPanel5 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.shadowPanel6 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.shadowPanel7 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.scbbutRun = new GARRERIA.Base.Controls.GARRERIAButton();
            this.scbbutRunExpression = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel2)).BeginInit();
            this.shadowPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel4)).BeginInit();
            this.shadowPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel3)).BeginInit();
            this.shadowPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel1)).BeginInit();
            this.shadowPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel5)).BeginInit();
            this.shadowPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel6)).BeginInit();
            this.shadowPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel7)).BeginInit();
            this.shadowPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(2);
            this.toolbar.Size = new System.Drawing.Size(589, 36);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.splitContainer1);
            this.palMain.Controls.Add(this.shadowPanel2);
            this.palMain.Controls.Add(this.shadowPanel1);
            this.palMain.Location = new System.Drawing.Point(2, 2);
            this.palMain.Margin = new System.Windows.Forms.Padding(2);
            this.palMain.Size = new System.Drawing.Size(590, 466);
            // 
            // ftxtGRID_COLUMN_ID
            // 
            this.ftxtGRID_COLUMN_ID.BackColor = System.Drawing.Color.Transparent;
            this.ftxtGRID_COLUMN_ID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ftxtGRID_COLUMN_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftxtGRID_COLUMN_ID.HelpText = "";
            this.ftxtGRID_COLUMN_ID.LabelLength = 150;
            this.ftxtGRID_COLUMN_ID.LabelText = "Mã hỏi đáp";
            this.ftxtGRID_COLUMN_ID.Location = new System.Drawing.Point(3, 70);
            this.ftxtGRID_COLUMN_ID.Name = "ftxtGRID_COLUMN_ID";
            this.ftxtGRID_COLUMN_ID.Size = new System.Drawing.Size(287, 30);
            this.ftxtGRID_COLUMN_ID.TabIndex = 28;
            this.ftxtGRID_COLUMN_ID.Text = "Mã hỏi đáp";
            // 
            // ftxtMENU_CAPTION
            // 
            this.ftxtMENU_CAPTION.BackColor = System.Drawing.Color.Transparent;
            this.ftxtMENU_CAPTION.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ftxtMENU_CAPTION.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftxtMENU_CAPTION.HelpText = "";
            this.ftxtMENU_CAPTION.LabelLength = 150;
            this.ftxtMENU_CAPTION.LabelText = "Diễn giải";
            this.ftxtMENU_CAPTION.Location = new System.Drawing.Point(3, 3);
            this.ftxtMENU_CAPTION.Name = "ftxtMENU_CAPTION";
            this.ftxtMENU_CAPTION.Size = new System.Drawing.Size(287, 30);
            this.ftxtMENU_CAPTION.TabIndex = 27;
            this.ftxtMENU_CAPTION.Text = "Diễn giải";
            // 
            // fmemGRID_EXPRESSION
            // 
            this.fmemGRID_EXPRESSION.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.fmemGRID_EXPRESSION.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fmemGRID_EXPRESSION.HelpText = "";
            this.fmemGRID_EXPRESSION.IsEnterBreakLine = true;
            this.fmemGRID_EXPRESSION.LabelLength = 150;
            this.fmemGRID_EXPRESSION.LabelText = "Công thức tính toán";
            this.fmemGRID_EXPRESSION.Location = new System.Drawing.Point(0, 0);
            this.fmemGRID_EXPRESSION.Name = "fmemGRID_EXPRESSION";
            this.fmemGRID_EXPRESSION.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fmemGRID_EXPRESSION.Size = new System.Drawing.Size(480, 140);
            this.fmemGRID_EXPRESSION.TabIndex = 35;
            this.fmemGRID_EXPRESSION.Text = "Công thức tính toán";
            // 
            // fmemMENU_TOOLTIP
            // 
            this.fmemMENU_TOOLTIP.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.fmemMENU_TOOLTIP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fmemMENU_TOOLTIP.HelpText = "";
            this.fmemMENU_TOOLTIP.IsEnterBreakLine = true;
            this.fmemMENU_TOOLTIP.LabelLength = 150;
            this.fmemMENU_TOOLTIP.LabelPosition = GARRERIA.Base.Controls.Position.TOP;
            this.fmemMENU_TOOLTIP.LabelText = "Gợi ý tooltip";
            this.fmemMENU_TOOLTIP.Location = new System.Drawing.Point(0, 0);
            this.fmemMENU_TOOLTIP.Name = "fmemMENU_TOOLTIP";
            this.fmemMENU_TOOLTIP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fmemMENU_TOOLTIP.Size = new System.Drawing.Size(590, 112);
            this.fmemMENU_TOOLTIP.TabIndex = 38;
            this.fmemMENU_TOOLTIP.Text = "Gợi ý tooltip";
            // 
            // fchkIS_CALC_AFTER_INQUIRY
            // 
            this.fchkIS_CALC_AFTER_INQUIRY.HelpText = "";
            this.fchkIS_CALC_AFTER_INQUIRY.LabelLenght = 150;
            this.fchkIS_CALC_AFTER_INQUIRY.LabelText = "Không tính lại sau khi hỏi đáp";
            this.fchkIS_CALC_AFTER_INQUIRY.Location = new System.Drawing.Point(298, 71);
            this.fchkIS_CALC_AFTER_INQUIRY.Name = "fchkIS_CALC_AFTER_INQUIRY";
            this.fchkIS_CALC_AFTER_INQUIRY.Size = new System.Drawing.Size(285, 30);
            this.fchkIS_CALC_AFTER_INQUIRY.TabIndex = 37;
            this.fchkIS_CALC_AFTER_INQUIRY.Text = "Không tính lại sau khi hỏi đáp";
            // 
            // fchkON_POPUP
            // 
            this.fchkON_POPUP.HelpText = "";
            this.fchkON_POPUP.LabelLenght = 150;
            this.fchkON_POPUP.LabelText = "Hiển thị gợi ý popup";
            this.fchkON_POPUP.Location = new System.Drawing.Point(298, 137);
            this.fchkON_POPUP.Name = "fchkON_POPUP";
            this.fchkON_POPUP.Size = new System.Drawing.Size(285, 31);
            this.fchkON_POPUP.TabIndex = 34;
            this.fchkON_POPUP.Text = "Hiển thị gợi ý popup";
            // 
            // fnudLABEL_MENU_INDEX
            // 
            this.fnudLABEL_MENU_INDEX.HelpText = "";
            this.fnudLABEL_MENU_INDEX.IsChanged = true;
            this.fnudLABEL_MENU_INDEX.LabelText = "Thứ tự hiển thị nhãn hỏi đáp";
            this.fnudLABEL_MENU_INDEX.Location = new System.Drawing.Point(296, 37);
            this.fnudLABEL_MENU_INDEX.Max = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.fnudLABEL_MENU_INDEX.Min = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.fnudLABEL_MENU_INDEX.Name = "fnudLABEL_MENU_INDEX";
            this.fnudLABEL_MENU_INDEX.Size = new System.Drawing.Size(285, 30);
            this.fnudLABEL_MENU_INDEX.TabIndex = 30;
            this.fnudLABEL_MENU_INDEX.Text = "Thứ tự hiển thị nhãn hỏi đáp";
            // 
            // fchkIS_CALC_MULTILINE
            // 
            this.fchkIS_CALC_MULTILINE.HelpText = "";
            this.fchkIS_CALC_MULTILINE.LabelLenght = 150;
            this.fchkIS_CALC_MULTILINE.LabelText = "Ngăn cách bằng ;(dấu chấm phẩy)";
            this.fchkIS_CALC_MULTILINE.Location = new System.Drawing.Point(298, 104);
            this.fchkIS_CALC_MULTILINE.Name = "fchkIS_CALC_MULTILINE";
            this.fchkIS_CALC_MULTILINE.Size = new System.Drawing.Size(285, 30);
            this.fchkIS_CALC_MULTILINE.TabIndex = 31;
            this.fchkIS_CALC_MULTILINE.Text = "Ngăn cách bằng ;(dấu chấm phẩy)";
            // 
            // fnudMENU_INDEX
            // 
            this.fnudMENU_INDEX.HelpText = "";
            this.fnudMENU_INDEX.IsChanged = true;
            this.fnudMENU_INDEX.LabelText = "Thứ tự hiển thị hỏi đáp";
            this.fnudMENU_INDEX.Location = new System.Drawing.Point(296, 3);
            this.fnudMENU_INDEX.Max = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.fnudMENU_INDEX.Min = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.fnudMENU_INDEX.Name = "fnudMENU_INDEX";
            this.fnudMENU_INDEX.Size = new System.Drawing.Size(285, 30);
            this.fnudMENU_INDEX.TabIndex = 32;
            this.fnudMENU_INDEX.Text = "Thứ tự hiển thị hỏi đáp";
            // 
            // ftxtLABEL_CAPTION
            // 
            this.ftxtLABEL_CAPTION.BackColor = System.Drawing.Color.Transparent;
            this.ftxtLABEL_CAPTION.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ftxtLABEL_CAPTION.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftxtLABEL_CAPTION.HelpText = "";
            this.ftxtLABEL_CAPTION.LabelLength = 150;
            this.ftxtLABEL_CAPTION.LabelText = "Nhãn Hỏi đáp";
            this.ftxtLABEL_CAPTION.Location = new System.Drawing.Point(3, 37);
            this.ftxtLABEL_CAPTION.Name = "ftxtLABEL_CAPTION";
            this.ftxtLABEL_CAPTION.Size = new System.Drawing.Size(287, 30);
            this.ftxtLABEL_CAPTION.TabIndex = 41;
            this.ftxtLABEL_CAPTION.Text = "Nhãn Hỏi đáp";
            // 
            // shadowPanel2
            // 
            this.shadowPanel2.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanel2.Controls.Add(this.ftxtMENU_CAPTION);
            this.shadowPanel2.Controls.Add(this.ftxtGRID_COLUMN_ID);
            this.shadowPanel2.Controls.Add(this.ftxtLABEL_CAPTION);
            this.shadowPanel2.Controls.Add(this.fchkON_POPUP);
            this.shadowPanel2.Controls.Add(this.fchkIS_CALC_AFTER_INQUIRY);
            this.shadowPanel2.Controls.Add(this.fnudLABEL_MENU_INDEX);
            this.shadowPanel2.Controls.Add(this.fchkIS_CALC_MULTILINE);
            this.shadowPanel2.Controls.Add(this.fnudMENU_INDEX);
            this.shadowPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.shadowPanel2.Location = new System.Drawing.Point(0, 38);
            this.shadowPanel2.Name = "shadowPanel2";
            this.shadowPanel2.NoBorderColor = false;
            this.shadowPanel2.ShowCaption = false;
            this.shadowPanel2.Size = new System.Drawing.Size(590, 172);
            this.shadowPanel2.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel2.TabIndex = 42;
            this.shadowPanel2.Text = "shadowPanel";
            // 
            // shadowPanel4
            // 
            this.shadowPanel4.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanel4.Controls.Add(this.fmemGRID_EXPRESSION);
            this.shadowPanel4.Controls.Add(this.shadowPanel5);
            this.shadowPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shadowPanel4.Location = new System.Drawing.Point(0, 0);
            this.shadowPanel4.Name = "shadowPanel4";
            this.shadowPanel4.NoBorderColor = false;
            this.shadowPanel4.ShowCaption = false;
            this.shadowPanel4.Size = new System.Drawing.Size(590, 140);
            this.shadowPanel4.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel4.TabIndex = 45;
            this.shadowPanel4.Text = "shadowPanel";
            // 
            // shadowPanel3
            // 
            this.shadowPanel3.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanel3.Controls.Add(this.fmemMENU_TOOLTIP);
            this.shadowPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shadowPanel3.Location = new System.Drawing.Point(0, 0);
            this.shadowPanel3.Name = "shadowPanel3";
            this.shadowPanel3.NoBorderColor = false;
            this.shadowPanel3.ShowCaption = false;
            this.shadowPanel3.Size = new System.Drawing.Size(590, 112);
            this.shadowPanel3.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel3.TabIndex = 43;
            this.shadowPanel3.Text = "shadowPanel";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 210);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.shadowPanel4);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.shadowPanel3);
            this.splitContainer1.Size = new System.Drawing.Size(590, 256);
            this.splitContainer1.SplitterDistance = 140;
            this.splitContainer1.TabIndex = 44;
            // 
            // shadowPanel1
            // 
            this.shadowPanel1.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanel1.Controls.Add(this.btnValidateCode);
            this.shadowPanel1.Controls.Add(this.frbtCancel);
            this.shadowPanel1.Controls.Add(this.frbtOk);
            this.shadowPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.shadowPanel1.Location = new System.Drawing.Point(0, 0);
            this.shadowPanel1.Name = "shadowPanel1";
            this.shadowPanel1.NoBorderColor = false;
            this.shadowPanel1.ShowCaption = false;
            this.shadowPanel1.Size = new System.Drawing.Size(590, 38);
            this.shadowPanel1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel1.TabIndex = 43;
            this.shadowPanel1.Text = "shadowPanel";
            // 
            // btnValidateCode
            // 
            this.btnValidateCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnValidateCode.HelpText = "";
            this.btnValidateCode.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnValidateCode.ImageOptions.Image")));
            this.btnValidateCode.Location = new System.Drawing.Point(300, 3);
            this.btnValidateCode.Margin = new System.Windows.Forms.Padding(2);
            this.btnValidateCode.Name = "btnValidateCode";
            this.btnValidateCode.Size = new System.Drawing.Size(160, 33);
            this.btnValidateCode.TabIndex = 45;
            this.btnValidateCode.Text = "OK và Kiểm tra hỏi đáp";
            this.btnValidateCode.ToolTip = "Lưu lại và kiểm tra công thức hỏi đáp";
            this.btnValidateCode.Click += new System.EventHandler(this.btnValidateCode_Click);
            // 
            // frbtCancel
            // 
            this.frbtCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.frbtCancel.HelpText = "";
            this.frbtCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("frbtCancel.ImageOptions.Image")));
            this.frbtCancel.Location = new System.Drawing.Point(528, 3);
            this.frbtCancel.Margin = new System.Windows.Forms.Padding(2);
            this.frbtCancel.Name = "frbtCancel";
            this.frbtCancel.Size = new System.Drawing.Size(58, 33);
            this.frbtCancel.TabIndex = 4;
            this.frbtCancel.Text = "Bỏ qua";
            this.frbtCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frbtOk
            // 
            this.frbtOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.frbtOk.HelpText = "";
            this.frbtOk.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("frbtOk.ImageOptions.Image")));
            this.frbtOk.Location = new System.Drawing.Point(464, 3);
            this.frbtOk.Margin = new System.Windows.Forms.Padding(2);
            this.frbtOk.Name = "frbtOk";
            this.frbtOk.Size = new System.Drawing.Size(60, 33);
            this.frbtOk.TabIndex = 46;
            this.frbtOk.Text = "OK";
            this.frbtOk.ToolTip = "Cập nhật tooltip và hỏi đáp sau khi nhấn hoàn tất việc thay đổi.";
            this.frbtOk.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // shadowPanel5
            // 
            this.shadowPanel5.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanel5.Controls.Add(this.shadowPanel6);
            this.shadowPanel5.Controls.Add(this.shadowPanel7);
            this.shadowPanel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.shadowPanel5.Location = new System.Drawing.Point(480, 0);
            this.shadowPanel5.Name = "shadowPanel5";
            this.shadowPanel5.NoBorderColor = false;
            this.shadowPanel5.ShowCaption = false;
            this.shadowPanel5.Size = new System.Drawing.Size(110, 140);
            this.shadowPanel5.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel5.TabIndex = 46;
            this.shadowPanel5.Text = "shadowPanel";
            // 
            // shadowPanel6
            // 
            this.shadowPanel6.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanel6.Controls.Add(this.scbbutRun);
            this.shadowPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shadowPanel6.Location = new System.Drawing.Point(0, 70);
            this.shadowPanel6.Name = "shadowPanel6";
            this.shadowPanel6.NoBorderColor = false;
            this.shadowPanel6.ShowCaption = false;
            this.shadowPanel6.Size = new System.Drawing.Size(110, 70);
            this.shadowPanel6.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel6.TabIndex = 47;
            this.shadowPanel6.Text = "shadowPanel";
            // 
            // shadowPanel7
            // 
            this.shadowPanel7.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanel7.Controls.Add(this.scbbutRunExpression);
            this.shadowPanel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.shadowPanel7.Location = new System.Drawing.Point(0, 0);
            this.shadowPanel7.Name = "shadowPanel7";
            this.shadowPanel7.NoBorderColor = false;
            this.shadowPanel7.ShowCaption = false;
            this.shadowPanel7.Size = new System.Drawing.Size(110, 70);
            this.shadowPanel7.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel7.TabIndex = 47;
            this.shadowPanel7.Text = "shadowPanel";
            // 
            // scbbutRun
            // 
            this.scbbutRun.Appearance.Options.UseTextOptions = true;
            this.scbbutRun.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.scbbutRun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scbbutRun.HelpText = "";
            this.scbbutRun.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("scbbutRun.ImageOptions.Image")));
            this.scbbutRun.Location = new System.Drawing.Point(0, 0);
            this.scbbutRun.Name = "scbbutRun";
            this.scbbutRun.Size = new System.Drawing.Size(110, 70);
            this.scbbutRun.TabIndex = 0;
            this.scbbutRun.Tag = "TOOLTIP";
            this.scbbutRun.Text = "Cập nhật tooltip";
            this.scbbutRun.ToolTip = "Cập nhật tooltip dựa vào biểu thức hỏi đáp";
            this.scbbutRun.Click += new System.EventHandler(this.scbbutRun_Click);
            // 
            // scbbutRunExpression
            // 
            this.scbbutRunExpression.Appearance.Options.UseTextOptions = true;
            this.scbbutRunExpression.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.scbbutRunExpression.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scbbutRunExpression.HelpText = "";
            this.scbbutRunExpression.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("scbbutRunExpression.ImageOptions.Image")));
            this.scbbutRunExpression.Location = new System.Drawing.Point(0, 0);
            this.scbbutRunExpression.Name = "scbbutRunExpression";
            this.scbbutRunExpression.Size = new System.Drawing.Size(110, 70);
            this.scbbutRunExpression.TabIndex = 0;
            this.scbbutRunExpression.Text = "Sửa công thức";
            this.scbbutRunExpression.ToolTip = "Mở trình soạn thảo công thức hỏi đáp";
            this.scbbutRunExpression.Click += new System.EventHandler(this.scbbutRun_Click);
            // 
            // FrmSys_Form_Calculation_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 470);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmSys_Form_Calculation_New";
            this.Text = "FrmSys_Form_Calculation_New";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel2)).EndInit();
            this.shadowPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel4)).EndInit();
            this.shadowPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel3)).EndInit();
            this.shadowPanel3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel1)).EndInit();
            this.shadowPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel5)).EndInit();
            this.shadowPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel6)).EndInit();
            this.shadowPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel7)).EndInit();
            this.shadowPanel7.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
