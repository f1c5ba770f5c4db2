/*
 * Shows a small modal dialog that collects one value for a grid column, or an ID and name picked
 * from a dataset table. The first parameterized constructor inspects the column's repository
 * editor or data type. The second builds a lookup over a table. Each constructor hides every
 * editor and then shows and moves the one that fits, recording the choice in isComBo, isCheckBox,
 * _Areadonly or column_type. btn_OK_Click checks those markers in a fixed order, reads the
 * matching editor into the public value field (and value_percent for Int32 columns), and sets
 * DialogResult to OK. The lookup's Leave and Lookup events resolve the entered code and commit the
 * current edit of the bound table.
 */
namespace GARRERIA.ShareUI.HRM
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.ShareUI.Common;
    using DevExpress.XtraEditors.Mask;
    using GARRERIA.Tools;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;


    public class FrmAdd_Value_Column_Pr : FrmBaseForm
    {
        /// <summary>
        /// Holds the result set by btn_OK_Click, and stays null until OK is pressed. Its runtime
        /// type depends on the branch taken: a string for combo, an "ID$Name" string for lookup, a
        /// bool for check box, or a string, decimal, int or DateTime from the type switch.
        /// </summary>
        public object value;
        /// <summary>
        /// value_percent is written only on the INT32 path, as the entered number divided by 100.
        /// isComBo marks a column whose editor is a lookup edit.
        /// </summary>
        public decimal value_percent; private bool isComBo;
        /// <summary>
        /// Set only by the dataset constructor; it makes btn_OK_Click return the lookup's ID and
        /// name.
        /// </summary>
        private bool _Areadonly;
        private bool isCheckBox;
        /// <summary>
        /// Together with table_name, this keys the BindingContext entry whose current edit the
        /// lookup events end.
        /// </summary>
        private DataSet dataset;
        private IContainer components;
        private GARRERIAButton btn_OK;
        private GARRERIAButton btn_Cancel;
        private GARRERIATextCom txtTextbox;
        private GARRERIANumericCom txtValue;
        private GARRERIANumericCom txtValue_percent;
        private GARRERIAComboCom txtCombo;
        private GARRERIADateCom txtDate;
        private GARRERIANameIDCom txtLookup;
        private GARRERIACheckCom txtCheckBox;
        /// <summary>
        /// The CLR type name of the grid column, such as "String" or "DateTime", matched
        /// upper-cased in the switches. It stays empty for lookup-edit and check-edit columns and
        /// in the dataset constructor.
        /// </summary>
        private string column_type = string.Empty;
        /// <summary>
        /// Compared against upper-case names with Equals, so an editor name in any other casing
        /// falls through to the type-based branch.
        /// </summary>
        private string editor_type = string.Empty;
        private string table_name = string.Empty;
        /// <summary>
        /// The slot where the visible editor is placed, overriding its designer position.
        /// </summary>
        private Point location = new Point(14, 4);
        /// <summary>
        /// Both parameterized constructors replace this with (140, 4), which puts the percent box
        /// beside the main value box. The parameterless constructor keeps (14, 36).
        /// </summary>
        private Point location2 = new Point(14, 36);



        /// <summary>
        /// Builds the controls only. No editor is hidden and no marker is set.
        /// </summary>
        public FrmAdd_Value_Column_Pr()
        {
            this.InitializeComponent();
        }

        public FrmAdd_Value_Column_Pr(GARRERIAMain mFTSmain, GridColumn _columns)
        {

            this.column_type = string.Empty;
            this.editor_type = string.Empty;
            this.table_name = string.Empty;
            this.location = new Point(14, 4);
            this.location2 = new Point(140, 4);

            try
            {

                this.GARRERIAMain = mFTSmain;

                base.MinimizeBox = false;
                base.MaximizeBox = false;

                // Read before InitializeComponent. A column without ColumnEdit throws here, and
                // the catch below shows the message.
                this.editor_type = _columns.ColumnEdit.EditorTypeName.ToString();
                this.InitializeComponent();
                // Every editor starts visible from the designer, so all are hidden before the
                // chosen one is shown.
                this.txtLookup.Visible = false;
                this.txtCombo.Visible = false;
                this.txtTextbox.Visible = false;
                this.txtValue.Visible = false;
                this.txtValue_percent.Visible = false;
                this.txtDate.Visible = false;
                this.txtCheckBox.Visible = false;

                if (this.editor_type.Equals("REPOSITORYITEMLOOKUPEDIT"))
                {
                    this.isComBo = true;
                    RepositoryItemLookUpEdit rl = _columns.ColumnEdit as RepositoryItemLookUpEdit;
                    this.txtCombo.Visible = true;
                    this.txtCombo.Location = this.location;

                    // A DataTable source is copied, so the dialog's combo works on its own table.
                    // Any other source is cast to List<ItemCombobox>, and a different type throws
                    // InvalidCastException into the catch.
                    if (rl.DataSource.GetType().Name.ToUpper().Equals("DATATABLE"))
                    {
                        DataTable dtbl = ((DataTable)(rl.DataSource)).Copy();

                        this.txtCombo.Set(mFTSmain, dtbl, rl.ValueMember, rl.DisplayMember, ComboComType.NameOnly, false);
                    }
                    else
                    {
                        List<ItemCombobox> li = (List<ItemCombobox>)rl.DataSource;
                        this.txtCombo.Set(li);
                    }
                    // column_type stays empty, but btn_OK_Click tests isComBo before looking at
                    // it.
                    return;
                }

                else if (this.editor_type.Equals("REPOSITORYITEMCHECKEDIT"))
                {
                    this.isCheckBox = true;
                    this.txtCheckBox.Visible = true;
                    this.txtCheckBox.Location = this.location;
                }


                else if (this.editor_type.Equals("REPOSITORYITEMDATEEDIT"))
                {
                    RepositoryItemDateEdit ri = _columns.ColumnEdit as RepositoryItemDateEdit;
                    this.txtDate.Visible = true;

                    // Copies the grid editor's edit mask so the dialog accepts the same date
                    // pattern.
                    this.txtDate.DateTime.Properties.Mask.EditMask = ri.Mask.EditMask;
                    this.txtDate.DateTime.Properties.Mask.UseMaskAsDisplayFormat = false;


                    this.txtDate.Location = this.location;
                    // For a DateTime column this gives "DateTime", which btn_OK_Click reads
                    // through its DATETIME case.
                    this.column_type = _columns.ColumnType.Name;
                }
                else
                {
                    this.column_type = _columns.ColumnType.Name;

                    // Takes the decimal count from the last character of the edit format. "N2"
                    // gives 2. "N" is too short and keeps 0. A non-digit last character makes
                    // TryParse yield 0.
                    string format_string = _columns.ColumnEdit.EditFormat.FormatString.ToString();
                    int decimalPlace = 0;
                    if (format_string.Length > 1)
                        Int32.TryParse(format_string.Substring(format_string.Length - 1, 1), out decimalPlace);

                    // Only the INT32 case uses decimalPlace; the other cases use fixed decimal
                    // counts.
                    ProcessColumn_Type(column_type, decimalPlace);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        public FrmAdd_Value_Column_Pr(GARRERIAMain mFTSmain, DataSet _dataset, string _table_name, ListType list_type, string condition)
        {
            #region "Private Var"
            this.column_type = string.Empty;
            this.editor_type = string.Empty;
            this.table_name = string.Empty;
            this.location = new Point(14, 4);
            this.location2 = new Point(140, 4);
            #endregion

            try
            {
                this.GARRERIAMain = mFTSmain;
                this.dataset = _dataset;
                this.table_name = _table_name;
                base.MinimizeBox = false;
                base.MaximizeBox = false;
                this.InitializeComponent();
                // Marks the lookup path, so OK returns the picked ID and name instead of a typed
                // value.
                this._Areadonly = true;
                this.txtLookup.Visible = true;
                // Binds the lookup to the given table, list type and filter condition before it is
                // moved into the first slot.
                this.txtLookup.Set(mFTSmain, this.dataset, this.table_name, list_type, condition, true);

                this.txtLookup.Location = this.location;
                this.txtCombo.Visible = false;
                this.txtTextbox.Visible = false;
                this.txtValue.Visible = false;
                this.txtValue_percent.Visible = false;
                this.txtDate.Visible = false;
                this.txtCheckBox.Visible = false;
                this.txtValue.NumericTextBox.EditValue = 1;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }



        /// <summary>
        /// Shows the numeric or text editor for an upper-cased type name. Names with no case here,
        /// such as "DATETIME", show nothing from this method.
        /// </summary>
        private void ProcessColumn_Type(string column_Type, int digi)
        {
            try
            {
                switch (column_Type.ToUpper())
                {

                    case "STRING":
                        this.txtTextbox.Visible = true;
                        this.txtTextbox.Location = this.location;
                        break;
                    // INT32 is the only type that also shows the percent box, next to the value
                    // box in location2.
                    case "INT32":
                        this.txtValue.Visible = true;
                        this.txtValue.Location = this.location;
                        this.txtValue_percent.Visible = true;
                        this.txtValue_percent.Location = this.location2;
                        this.txtValue.SetDecimalPlace(digi);
                        break;
                    // Decimal columns always get 2 places, whatever the column's format says.
                    case "DECIMAL":
                        this.txtValue.Visible = true;
                        this.txtValue.Location = this.location;
                        this.txtValue.SetDecimalPlace(2);
                        break;
                    case "INT":
                        this.txtValue.Visible = true;
                        this.txtValue.Location = this.location;

                        this.txtValue.SetDecimalPlace(0);
                        break;
                    case "INT64":
                        this.txtValue.Visible = true;
                        this.txtValue.Location = this.location;

                        this.txtValue.SetDecimalPlace(0);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Checks combo first, then lookup, then check box, and only then switches on column_type.
        /// Each earlier branch returns before the numeric defaults are applied.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {

            if (this.isComBo)
            {
                value = txtCombo.ComboBox.EditValue.ToString();
                this.DialogResult = DialogResult.OK;


                return;
            }

            if (this._Areadonly)
            {
                // Joins the ID and the displayed name with "$". For example, ID "A01" and name
                // "MAIN" give "A01$MAIN".
                value = txtLookup.txtID.EditValue.ToString() + "$" + txtLookup.txtName.Text;

                this.DialogResult = DialogResult.OK;
                return;
            }


            if (this.isCheckBox)
            {
                value = txtCheckBox.CheckBox.Checked;
                this.DialogResult = DialogResult.OK;
                return;
            }
            
            // Writes 0 back into an empty box, because Convert.ToDecimal on an empty string throws
            // FormatException.
            if (this.txtValue.NumericTextBox.EditValue == null || this.txtValue.NumericTextBox.EditValue.ToString().Equals(""))
            {
                this.txtValue.NumericTextBox.EditValue = 0;
            }
            if (this.txtValue_percent.NumericTextBox.EditValue == null || this.txtValue_percent.NumericTextBox.EditValue.ToString().Equals(""))
            {
                this.txtValue_percent.NumericTextBox.EditValue = 0;
            }

            switch (column_type.ToUpper())
            {
                case "STRING":
                    value = Convert.ToString(txtTextbox.Textbox.EditValue);
                    this.DialogResult = DialogResult.OK;
                    break;
                case "INT32":
                    value = Convert.ToDecimal(this.txtValue.NumericTextBox.EditValue);
                    value_percent = Convert.ToDecimal(this.txtValue_percent.NumericTextBox.EditValue);
                    // Turns a typed percentage into a fraction, so 15 becomes 0.15.
                    value_percent = value_percent / 100;
                    this.DialogResult = DialogResult.OK;
                    break;
                case "DECIMAL":
                    value = Convert.ToDecimal(this.txtValue.NumericTextBox.EditValue);
                    this.DialogResult = DialogResult.OK;
                    break;
                case "INT":
                    value = Convert.ToInt32(this.txtValue.NumericTextBox.EditValue);
                    this.DialogResult = DialogResult.OK;
                    break;

                case "INT64":
                    value = Convert.ToInt32(this.txtValue.NumericTextBox.EditValue);
                    this.DialogResult = DialogResult.OK;
                    break;

                case "DATETIME":
                    value = Convert.ToDateTime(this.txtDate.DateTime.EditValue);
                    this.DialogResult = DialogResult.OK;
                    break;
                // Any other column_type, including an empty one, reads the date box.
                // Convert.ToDateTime on a null EditValue returns DateTime.MinValue.
                default:
                    value = Convert.ToDateTime(this.txtDate.DateTime.EditValue);
                    this.DialogResult = DialogResult.OK;
                    break;

            }
        }

        /// <summary>
        /// Leaves value and value_percent as they were.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }






        /// <summary>
        /// When focus leaves the lookup, ProcessMa resolves the typed code. If that changed the
        /// control, EndCurrentEdit pushes pending edits into the current row of the bound table.
        /// Both exception types go to the same ExceptionManager.
        /// </summary>
        private void BaseLookup_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[dataset, this.table_name].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same flow as BaseLookup_Leave, but runs ProcessLookup when the control raises its Lookup
        /// event.
        /// </summary>
        private void BaseLookup_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[dataset, this.table_name].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Hands the table name to GetTypeDic to get the list form type.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Hands the table name to GetTypeDic to get the edit-detail form type.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }





        /// <summary>
        /// Disposes the designer container before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It adds every editor and both buttons to groupBox at their design
        /// positions, and wires the button clicks and lookup events. The constructors then hide and
        /// move the editors.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdd_Value_Column_Pr));
            this.txtCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtValue = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtValue_percent = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtTextbox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btn_Cancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_OK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtLookup = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtCheckBox = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.groupBox.Controls.Add(this.txtCheckBox);
            this.groupBox.Controls.Add(this.txtLookup);
            this.groupBox.Controls.Add(this.txtDate);
            this.groupBox.Controls.Add(this.txtCombo);
            this.groupBox.Controls.Add(this.btn_Cancel);
            this.groupBox.Controls.Add(this.btn_OK);
            this.groupBox.Controls.Add(this.txtTextbox);
            this.groupBox.Controls.Add(this.txtValue);
            this.groupBox.Controls.Add(this.txtValue_percent);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Lilian";
            this.groupBox.NoBorderColor = false;
            this.groupBox.Size = new System.Drawing.Size(389, 256);
            // 
            // txtCombo
            // 
            this.txtCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCombo.HelpText = "";
            this.txtCombo.IsChanged = false;
            this.txtCombo.LabelLength = 100;
            this.txtCombo.LabelText = "NAME";
            this.txtCombo.Location = new System.Drawing.Point(136, 79);
            this.txtCombo.Name = "txtCombo";
            this.txtCombo.Size = new System.Drawing.Size(245, 29);
            this.txtCombo.TabIndex = 18;
            this.txtCombo.Text = "NAME";
            // 
            // txtValue
            // 
            this.txtValue.HelpText = "";
            this.txtValue.IsChanged = false;
            this.txtValue.LabelLength = 100;
            this.txtValue.LabelText = "NAME";
            this.txtValue.Location = new System.Drawing.Point(136, 76);
            this.txtValue.Max = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.txtValue.Min = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(245, 29);
            this.txtValue.TabIndex = 26;
            this.txtValue.Text = "NAME";
            // 
            // txtValue_percent
            // 
            this.txtValue_percent.HelpText = "";
            this.txtValue_percent.IsChanged = false;
            this.txtValue_percent.LabelLength = 100;
            this.txtValue_percent.LabelText = "HỆ SỐ";
            this.txtValue_percent.Location = new System.Drawing.Point(136, 91);
            this.txtValue_percent.Max = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.txtValue_percent.Min = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.txtValue_percent.Name = "txtValue_percent";
            this.txtValue_percent.Size = new System.Drawing.Size(245, 29);
            this.txtValue_percent.TabIndex = 25;
            this.txtValue_percent.Text = "HỆ SỐ";
            // 
            // txtTextbox
            // 
            this.txtTextbox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTextbox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTextbox.HelpText = "";
            this.txtTextbox.LabelLength = 100;
            this.txtTextbox.LabelText = "NAME";
            this.txtTextbox.Location = new System.Drawing.Point(136, 62);
            this.txtTextbox.Name = "txtTextbox";
            this.txtTextbox.Size = new System.Drawing.Size(245, 29);
            this.txtTextbox.TabIndex = 21;
            this.txtTextbox.Text = "NAME";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.HelpText = "";
            this.btn_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("btn_Cancel.Image")));
            this.btn_Cancel.Location = new System.Drawing.Point(249, 127);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(117, 27);
            this.btn_Cancel.TabIndex = 24;
            this.btn_Cancel.Text = "Hủy";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.HelpText = "";
            this.btn_OK.Image = ((System.Drawing.Image)(resources.GetObject("btn_OK.Image")));
            this.btn_OK.Location = new System.Drawing.Point(129, 127);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(119, 27);
            this.btn_OK.TabIndex = 23;
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // txtDate
            // 
            this.txtDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDate.HelpText = "";
            this.txtDate.IsChanged = false;
            this.txtDate.LabelLength = 100;
            this.txtDate.LabelText = "NAME";
            this.txtDate.Location = new System.Drawing.Point(136, 97);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(245, 29);
            this.txtDate.TabIndex = 22;
            this.txtDate.Text = "NAME";
            // 
            // txtLookup
            // 
            this.txtLookup.DisplayName = "";
            this.txtLookup.HelpText = "";
            this.txtLookup.IsChanged = false;
            this.txtLookup.LabelLength = 100;
            this.txtLookup.LabelText = "NAME";
            this.txtLookup.Location = new System.Drawing.Point(136, 44);
            this.txtLookup.Name = "txtLookup";
            this.txtLookup.Size = new System.Drawing.Size(251, 29);
            this.txtLookup.TabIndex = 19;
            this.txtLookup.Text = "NAME";
            this.txtLookup.TextIDLength = 200;
            this.txtLookup.TextNameLength = 200;
            this.txtLookup.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.BaseLookup_Lookup);
            this.txtLookup.Leave += new System.EventHandler(this.BaseLookup_Leave);
            // 
            // txtCheckBox
            // 
            this.txtCheckBox.HelpText = "";
            this.txtCheckBox.LabelLenght = 100;
            this.txtCheckBox.LabelText = "NAME";
            this.txtCheckBox.Location = new System.Drawing.Point(149, 110);
            this.txtCheckBox.Name = "txtCheckBox";
            this.txtCheckBox.Size = new System.Drawing.Size(229, 27);
            this.txtCheckBox.TabIndex = 27;
            this.txtCheckBox.Text = "NAME";
            // 
            // FrmAdd_Value_Column_Pr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 256);
            this.MaximizeBox = false;
            this.Name = "FrmAdd_Value_Column_Pr";
            this.Text = "ADD DATA COLUMN";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
