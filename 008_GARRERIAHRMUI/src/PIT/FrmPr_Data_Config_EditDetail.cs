/*
 * Edits one row of a pay-data configuration table. The constructor stores the record id and a
 * column name, then builds the layout, binds every editor to a column of the business object's
 * DataSet, fills the two combos, and either starts a new record or loads the row by id. The prefix
 * of the column name decides whether the temporary-period checkbox is shown and whether the title
 * memo can be edited. Ticking that checkbox clears and locks the calculation-position combo.
 * SetControls reads pr_config, which only LoadData assigns, so LoadData must run before
 * SetControls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;

namespace GARRERIA.HRMUI.PIT
{
    public class FrmPr_Data_Config_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        #region Varibles
        /// <summary>
        /// Name of the configured column, given by the caller; the constructor checks its prefix
        /// against HRMSystem constants to choose which controls are visible or editable, so it must
        /// not be null.
        /// </summary>
        private string column_name = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Only creates the controls; no data object, bindings or record load happen here.
        /// </summary>
        public FrmPr_Data_Config_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// isnew chooses between NewRecord and loading by id, while SaveandClose and condition pass
        /// through to the base form.
        /// </summary>
        public FrmPr_Data_Config_EditDetail(GARRERIAMain ftsmain, bool isnew, bool SaveandClose, object id, string condition, string _column_name)
            : base(ftsmain, SaveandClose, condition)
        {
            column_name = string.Empty;
            FlagNew = isnew;
            this.column_name = _column_name;

            // Must be set before LoadDataByID below, which reads it.
            this.IdValue = id;

            // The controls must exist before the layout, binding and combo setup calls that
            // follow, because each of those dereferences them.
            InitializeComponent();
            this.LoadLayout();
            this.LayoutItems();
            this.BinControls();
            this.SetControls();

            // Save-and-new is hidden by default and shown only when an existing record is being
            // edited.
            this.toolbar.SaveNewVisible = BarItemVisibility.Never;
            if (FlagNew)
                this.NewRecord();
            else
            {
                this.DataObject.LoadDataByID(IdValue);
                this.toolbar.SaveNewVisible = BarItemVisibility.Always;
            }

            // Columns with the extra-income prefix hide the temporary-period checkbox; all other
            // columns show it.
            if (column_name.StartsWith(HRMSystem.COLUMN_EXTRA_INLICOME) == true)
                chkis_tempo_column.Visible = false;
            else
                chkis_tempo_column.Visible = true;

            // Any of these four prefixes makes the title read-only; for example, a name beginning
            // with COLUMN_COMMON_DEDUCTION leaves txtcolumn_title disabled.
            if (column_name.StartsWith(HRMSystem.COLUMN_DEDUCTION_BURDEN) == true ||
                column_name.StartsWith(HRMSystem.COLUMN_COMMON_DEDUCTION) == true ||
                column_name.StartsWith(HRMSystem.COLUMN_COMMON_PARAMETERS) == true ||
                column_name.StartsWith(HRMSystem.COLUMN_PERSONAL_DEDUCTION) == true
                )
                txtcolumn_title.Enabled = false;
            else
                txtcolumn_title.Enabled = true;
        }
        #endregion

        #region IStandardForm Members
        /// <summary>
        /// Each editor's TEXT_EDIT_VALUE property is bound to "TableName.Column" in
        /// DataObject.DataSet, so edits go straight into the current row. txtcolumn_name is bound
        /// but disabled, so it shows the name without letting the user edit it.
        /// </summary>
        public override void BinControls()
        {
            Binding bptxtcolumn_name_m = this.txtcolumn_name.Textbox.DataBindings.Add(HRMSystem.TEXT_EDIT_VALUE, this.DataObject.DataSet, this.DataObject.TableName + "." + DatabaseKeys.COLUMN_COLUMN_NAME);
            Binding bptxtcolumn_alias = this.txtcolumn_alias.Textbox.DataBindings.Add(HRMSystem.TEXT_EDIT_VALUE, this.DataObject.DataSet, this.DataObject.TableName + "." + DatabaseKeys.COLUMN_COLUMN_ALIAS);
            Binding bptxtcolumn_title_m = this.txtcolumn_title.Memo.DataBindings.Add(HRMSystem.TEXT_EDIT_VALUE, this.DataObject.DataSet, this.DataObject.TableName + "." + DatabaseKeys.COLUMN_COLUMN_TITLE);
            Binding bptxtcolumn_comment_m = this.txtcolumn_comment.Memo.DataBindings.Add(HRMSystem.TEXT_EDIT_VALUE, this.DataObject.DataSet, this.DataObject.TableName + "." + DatabaseKeys.COLUMN_COLUMN_COMMENT);
            Binding bpchkis_tempo_column_ck = this.chkis_tempo_column.CheckBox.DataBindings.Add(HRMSystem.TEXT_EDIT_VALUE, this.DataObject.DataSet, this.DataObject.TableName + "." + DatabaseKeys.COLUMN_IS_TEMPO_COLUMN);
            Binding bpm_position_m = this.m_positions.ComboBox.DataBindings.Add(HRMSystem.TEXT_EDIT_VALUE, this.DataObject.DataSet, this.DataObject.TableName + "." + DatabaseKeys.COLUMN_TYPE_CATEGORY_NAME);
            Binding bpcolor_edit_color = this.color_edit.ColorEdit.DataBindings.Add(HRMSystem.TEXT_EDIT_VALUE, this.DataObject.DataSet, this.DataObject.TableName + "." + DatabaseKeys.COLUMN_COLOR);
            Binding bpcombo_position_n = this.combo_position.ComboBox.DataBindings.Add(HRMSystem.TEXT_EDIT_VALUE, this.DataObject.DataSet, this.DataObject.TableName + "." + DatabaseKeys.COLUMN_CALCULATE_POSITION_CODE);
            Binding bpcolumn_index_n = this.txtcolumn_index.NumericTextBox.DataBindings.Add(HRMSystem.TEXT_EDIT_VALUE, this.DataObject.DataSet, this.DataObject.TableName + "." + DatabaseKeys.COLUMN_COLUMN_INDEX);
            Binding bpchkis_not_delete_ck = this.chkis_not_delete.CheckBox.DataBindings.Add(HRMSystem.TEXT_EDIT_VALUE, this.DataObject.DataSet, this.DataObject.TableName + "." + DatabaseKeys.COLUMN_IS_NOT_DELETE);
            Binding bpchkis_input_date_from_ck = this.chkis_input_date_from.CheckBox.DataBindings.Add(HRMSystem.TEXT_EDIT_VALUE, this.DataObject.DataSet, this.DataObject.TableName + "." + HRMSystem.COLUMN_IS_INPUT_DATE_FROM);
            Binding bptxtorder_number_m = this.txtorder_number.NumericTextBox.DataBindings.Add(HRMSystem.TEXT_EDIT_VALUE, this.DataObject.DataSet, this.DataObject.TableName + "." + DatabaseKeys.COLUMN_ORDER_NUMBER);
        }

        /// <summary>
        /// The first call creates the business object and keeps a typed reference to the same
        /// instance in pr_config. Later calls reload that object instead of replacing it, so the
        /// existing bindings stay attached.
        /// </summary>
        public override void LoadData()
        {
            if (pr_config == null)
            {
                this.DataObject = new GARRERIA.HRMBusiness.PR.Pr_Data_Config(GARRERIAMain, false);
                pr_config = this.DataObject as HRMBusiness.PR.Pr_Data_Config;
            }
            else pr_config.LoadData();
        }

        /// <summary>
        /// m_positions lists type categories from pr_config's DataSet and shows names only;
        /// combo_position takes its list from GetPrCalculatePositionType.
        /// </summary>
        public override void SetControls()
        {
            txtcolumn_name.SetCase(false);
            m_positions.Set(this.GARRERIAMain, DatabaseKeys.COLUMN_TYPE_CATEGORY_NAME, pr_config.DataSet, DatabaseKeys.COLUMN_TYPE_CATEGORY_CODE, HRMSystem.MODULE_PR_TYPE_CATEGORY, ComboComType.NameOnly, false);
            combo_position.Set(HRMBusiness.PR.Pr_Calculate_Position_Type.GetPrCalculatePositionType(GARRERIAMain));
        }

        /// <summary>
        /// The name box is disabled after the base layout call, so it stays read-only whatever
        /// state the base layout leaves it in.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.txtcolumn_name.Enabled = false;
        }

        #endregion

        #region Events
        /// <summary>
        /// Handles CheckedChanged of chkis_tempo_column. When it is checked and the position holds
        /// a non-blank value other than NONE, an info message names that value; either way the
        /// position is then cleared to an empty string and the combo locked. For example, a value
        /// of "X" triggers the message and becomes "", while a blank value or NONE is cleared
        /// silently. Unchecking only re-enables the combo and does not restore the earlier value.
        /// </summary>
        private void GridViewColCount_GridCountChanged(object sender, EventArgs e)
        {
            if (chkis_tempo_column.CheckBox.Checked == true)
            {
                if (combo_position.ComboBox.EditValue != null && !(combo_position.ComboBox.EditValue.ToString().Trim() == string.Empty))
                {

                    if (!(combo_position.ComboBox.EditValue.ToString().Trim() == HRMBusiness.PR.Pr_Calculate_Position_Type.NONE))
                        GARRERIAMessageBox.ShowInfoMessage("Thu nhập " + combo_position.Text + " đang xét là bảng tạm và thiết lập vị trí tính thu nhập: " + combo_position.ComboBox.EditValue.ToString());
                }
                combo_position.ComboBox.EditValue = string.Empty;
                combo_position.Enabled = false;
            }
            else
            {
                combo_position.Enabled = true;
            }
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtcolumn_name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtcolumn_alias = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtcolumn_title = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtcolumn_comment = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.chkis_tempo_column = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.m_positions = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.color_edit = new GARRERIA.Base.Controls.GARRERIAColorCom();
            this.combo_position = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtcolumn_index = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.chkis_not_delete = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkis_input_date_from = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtorder_number = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.palmain_layout = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palmain_layout)).BeginInit();
            this.palmain_layout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(495, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtcolumn_name);
            this.palMain.Controls.Add(this.txtcolumn_alias);
            this.palMain.Controls.Add(this.txtorder_number);
            this.palMain.Controls.Add(this.chkis_input_date_from);
            this.palMain.Controls.Add(this.chkis_not_delete);
            this.palMain.Controls.Add(this.m_positions);
            this.palMain.Controls.Add(this.combo_position);
            this.palMain.Controls.Add(this.chkis_tempo_column);
            this.palMain.Controls.Add(this.txtcolumn_index);
            this.palMain.Controls.Add(this.color_edit);
            this.palMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(495, 242);
            // 
            // txtcolumn_name
            // 
            this.txtcolumn_name.BackColor = System.Drawing.Color.Transparent;
            this.txtcolumn_name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtcolumn_name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtcolumn_name.HelpText = "";
            this.txtcolumn_name.LabelText = "Tên trường";
            this.txtcolumn_name.Location = new System.Drawing.Point(11, 10);
            this.txtcolumn_name.Name = "txtcolumn_name";
            this.txtcolumn_name.Size = new System.Drawing.Size(365, 18);
            this.txtcolumn_name.TabIndex = 0;
            this.txtcolumn_name.Text = "Tên trường";
            // 
            // txtcolumn_alias
            // 
            this.txtcolumn_alias.BackColor = System.Drawing.Color.Transparent;
            this.txtcolumn_alias.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtcolumn_alias.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtcolumn_alias.HelpText = "";
            this.txtcolumn_alias.LabelText = "Biệt danh";
            this.txtcolumn_alias.Location = new System.Drawing.Point(11, 32);
            this.txtcolumn_alias.Name = "txtcolumn_alias";
            this.txtcolumn_alias.Size = new System.Drawing.Size(365, 18);
            this.txtcolumn_alias.TabIndex = 1;
            this.txtcolumn_alias.Text = "Biệt danh";
            // 
            // txtcolumn_title
            // 
            this.txtcolumn_title.BackColor = System.Drawing.Color.Aqua;
            this.txtcolumn_title.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtcolumn_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtcolumn_title.HelpText = "";
            this.txtcolumn_title.LabelLength = 60;
            this.txtcolumn_title.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtcolumn_title.LabelText = "Diễn giải";
            this.txtcolumn_title.Location = new System.Drawing.Point(0, 0);
            this.txtcolumn_title.Name = "txtcolumn_title";
            this.txtcolumn_title.Size = new System.Drawing.Size(495, 73);
            this.txtcolumn_title.TabIndex = 6;
            this.txtcolumn_title.Text = "Diễn giải";
            // 
            // txtcolumn_comment
            // 
            this.txtcolumn_comment.BackColor = System.Drawing.Color.Magenta;
            this.txtcolumn_comment.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtcolumn_comment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtcolumn_comment.HelpText = "";
            this.txtcolumn_comment.IsEnterBreakLine = false;
            this.txtcolumn_comment.LabelLength = 60;
            this.txtcolumn_comment.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtcolumn_comment.LabelText = "Ghi chú";
            this.txtcolumn_comment.Location = new System.Drawing.Point(0, 0);
            this.txtcolumn_comment.Name = "txtcolumn_comment";
            this.txtcolumn_comment.Size = new System.Drawing.Size(495, 88);
            this.txtcolumn_comment.TabIndex = 8;
            this.txtcolumn_comment.Text = "Ghi chú";
            // 
            // chkis_tempo_column
            // 
            this.chkis_tempo_column.BackColor = System.Drawing.Color.Transparent;
            this.chkis_tempo_column.HelpText = "";
            this.chkis_tempo_column.LabelLenght = 60;
            this.chkis_tempo_column.LabelText = "Kỳ tạm";
            this.chkis_tempo_column.Location = new System.Drawing.Point(11, 76);
            this.chkis_tempo_column.Name = "chkis_tempo_column";
            this.chkis_tempo_column.Size = new System.Drawing.Size(365, 18);
            this.chkis_tempo_column.TabIndex = 4;
            this.chkis_tempo_column.Text = "Kỳ tạm";
            this.chkis_tempo_column.CheckedChanged += new System.EventHandler(this.GridViewColCount_GridCountChanged);
            // 
            // m_positions
            // 
            this.m_positions.BackColor = System.Drawing.Color.Transparent;
            this.m_positions.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.m_positions.HelpText = "";
            this.m_positions.IsChanged = false;
            this.m_positions.LabelText = "Loại";
            this.m_positions.Location = new System.Drawing.Point(11, 120);
            this.m_positions.Name = "m_positions";
            this.m_positions.Size = new System.Drawing.Size(365, 18);
            this.m_positions.TabIndex = 9;
            this.m_positions.Text = "Loại";
            // 
            // color_edit
            // 
            this.color_edit.BackColor = System.Drawing.Color.Transparent;
            this.color_edit.IsChanged = false;
            this.color_edit.LabelLength = 60;
            this.color_edit.LabelText = "Màu sắc";
            this.color_edit.Location = new System.Drawing.Point(11, 208);
            this.color_edit.Name = "color_edit";
            this.color_edit.Size = new System.Drawing.Size(365, 18);
            this.color_edit.TabIndex = 12;
            this.color_edit.Text = "Màu sắc";
            // 
            // combo_position
            // 
            this.combo_position.BackColor = System.Drawing.Color.Transparent;
            this.combo_position.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.combo_position.HelpText = "";
            this.combo_position.IsChanged = false;
            this.combo_position.LabelText = "Vị trí tính";
            this.combo_position.Location = new System.Drawing.Point(11, 186);
            this.combo_position.Name = "combo_position";
            this.combo_position.Size = new System.Drawing.Size(365, 18);
            this.combo_position.TabIndex = 11;
            this.combo_position.Text = "Vị trí tính";
            // 
            // txtcolumn_index
            // 
            this.txtcolumn_index.BackColor = System.Drawing.Color.Transparent;
            this.txtcolumn_index.HelpText = "";
            this.txtcolumn_index.IsChanged = false;
            this.txtcolumn_index.LabelText = "Số serial";
            this.txtcolumn_index.Location = new System.Drawing.Point(11, 164);
            this.txtcolumn_index.Max = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.txtcolumn_index.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtcolumn_index.Name = "txtcolumn_index";
            this.txtcolumn_index.Size = new System.Drawing.Size(365, 18);
            this.txtcolumn_index.TabIndex = 10;
            this.txtcolumn_index.Text = "Số serial";
            // 
            // chkis_not_delete
            // 
            this.chkis_not_delete.BackColor = System.Drawing.Color.Transparent;
            this.chkis_not_delete.HelpText = "";
            this.chkis_not_delete.LabelLenght = 60;
            this.chkis_not_delete.LabelText = "Không xóa";
            this.chkis_not_delete.Location = new System.Drawing.Point(11, 142);
            this.chkis_not_delete.Name = "chkis_not_delete";
            this.chkis_not_delete.Size = new System.Drawing.Size(365, 18);
            this.chkis_not_delete.TabIndex = 5;
            this.chkis_not_delete.Text = "Không xóa";
            // 
            // chkis_input_date_from
            // 
            this.chkis_input_date_from.BackColor = System.Drawing.Color.Transparent;
            this.chkis_input_date_from.HelpText = "";
            this.chkis_input_date_from.LabelLenght = 60;
            this.chkis_input_date_from.LabelText = "Thiết lập ngày";
            this.chkis_input_date_from.Location = new System.Drawing.Point(11, 98);
            this.chkis_input_date_from.Name = "chkis_input_date_from";
            this.chkis_input_date_from.Size = new System.Drawing.Size(365, 18);
            this.chkis_input_date_from.TabIndex = 7;
            this.chkis_input_date_from.Text = "Thiết lập ngày";
            // 
            // txtorder_number
            // 
            this.txtorder_number.BackColor = System.Drawing.Color.Transparent;
            this.txtorder_number.HelpText = "";
            this.txtorder_number.IsChanged = false;
            this.txtorder_number.LabelText = "Số thứ tự";
            this.txtorder_number.Location = new System.Drawing.Point(11, 54);
            this.txtorder_number.Max = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.txtorder_number.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtorder_number.Name = "txtorder_number";
            this.txtorder_number.Size = new System.Drawing.Size(365, 18);
            this.txtorder_number.TabIndex = 2;
            this.txtorder_number.Text = "Số thứ tự";
            // 
            // palmain_layout
            // 
            this.palmain_layout.BorderColor = System.Drawing.Color.Empty;
            this.palmain_layout.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palmain_layout.Controls.Add(this.splitContainer1);
            this.palmain_layout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palmain_layout.Location = new System.Drawing.Point(0, 242);
            this.palmain_layout.Name = "palmain_layout";
            this.palmain_layout.NoBorderColor = true;
            this.palmain_layout.ShowCaption = false;
            this.palmain_layout.Size = new System.Drawing.Size(495, 198);
            this.palmain_layout.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palmain_layout.TabIndex = 2;
            this.palmain_layout.Text = "palmain_layout";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.txtcolumn_title);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtcolumn_comment);
            this.splitContainer1.Size = new System.Drawing.Size(495, 198);
            this.splitContainer1.SplitterDistance = 73;
            this.splitContainer1.TabIndex = 0;
            // 
            // FrmPr_Data_Config_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 440);
            this.Controls.Add(this.palmain_layout);
            this.Name = "FrmPr_Data_Config_EditDetail";
            this.Text = "Cấu hình số liệu tính thu nhập chịu thuế";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            this.Controls.SetChildIndex(this.palmain_layout, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palmain_layout)).EndInit();
            this.palmain_layout.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        #region Variables
        /// <summary>
        /// Points to the same object as DataObject once LoadData has run.
        /// </summary>
        private HRMBusiness.PR.Pr_Data_Config pr_config;
        private System.ComponentModel.IContainer components;
        #endregion

        private GARRERIA.Base.Controls.GARRERIATextCom txtcolumn_name;

        private GARRERIA.Base.Controls.GARRERIAMemoCom txtcolumn_title;
        private GARRERIA.Base.Controls.GARRERIATextCom txtcolumn_alias;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtcolumn_comment;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkis_tempo_column;
        private GARRERIA.Base.Controls.GARRERIAComboCom m_positions;
        private GARRERIA.Base.Controls.GARRERIAColorCom color_edit;
        private GARRERIA.Base.Controls.GARRERIAComboCom combo_position;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtcolumn_index;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkis_not_delete;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkis_input_date_from;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtorder_number;
        /// <summary>
        /// Holds a horizontal split with the title memo above (splitter at 73) and the comment memo
        /// below, filling the space under palMain.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAShadowPanel palmain_layout;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
