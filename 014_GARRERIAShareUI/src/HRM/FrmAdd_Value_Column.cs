/*
 * Shows a small modal dialog that collects one value, either for a grid column or from a name/ID
 * lookup, and hands it back through the public value field. A constructor picks the editor. From a
 * GridColumn it reads the repository item's editor type and the column type, hides every editor,
 * then shows and places the one that matches; the DataSet constructor shows only the name/ID
 * lookup bound to a table. The chosen path is kept in the _is_ flags and type_column, which
 * On_btnOK_Click reads to convert the visible editor's content and set DialogResult to OK. The
 * lookup and leave handlers commit the current edit on ds and table when the name/ID control
 * reports a change.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Columns;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraEditors.Repository;

namespace GARRERIA.ShareUI.HRM
{
    public partial class FrmAdd_Value_Column : FrmBaseForm
    {
        #region Var

        /// <summary>
        /// Result read by the caller after an OK close. Its runtime type follows the path taken: a
        /// string for combobox, name/ID and string columns, a bool for the checkbox, a decimal or
        /// int for numeric columns, and a DateTime for date columns.
        /// </summary>
        public object value;
        /// <summary>
        /// The constructors set at most one of these three flags. On_btnOK_Click tests them in the
        /// order combobox, name/ID, checkbox before it falls back to the type_column switch.
        /// </summary>
        bool _is_combobox = false;
        bool _is_nameidcombo = false;
        bool _is_checkbox = false;
        /// <summary>
        /// Set from the column's ColumnType.Name only on the date and plain-editor paths. It is
        /// upper-cased before it is compared with FixValue constants, so the combobox and checkbox
        /// paths leave it empty.
        /// </summary>
        private string type_column = string.Empty;
        /// <summary>
        /// Editor type name of the column's repository item. Each column constructor compares it
        /// with FixValue constants to choose the editor.
        /// </summary>
        private string type_edit = string.Empty;
        /// <summary>
        /// table and ds are assigned only by the DataSet constructor. The lookup handlers use them
        /// as the BindingContext key.
        /// </summary>
        private string table = string.Empty;
        private DataSet ds;

        /// <summary>
        /// Location given to whichever editor is made visible. Each constructor reassigns it: the
        /// two-argument column constructor uses X 7 and the others use X 10.
        /// </summary>
        Point point_control_1 = new Point(10, -10);


        #endregion

        #region const
        /// <summary>
        /// Builds only the designer controls. No GARRERIAMain is set, no editor is hidden or
        /// chosen, and every flag stays false.
        /// </summary>
        public FrmAdd_Value_Column()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the dialog for a grid column. type_edit is read from the column before the
        /// controls exist, and GARRERIAMain is assigned before LoadLayout receives it. Any
        /// exception, for example a repository item of an unexpected type, is shown as a message,
        /// and the form keeps whatever state it had reached.
        /// </summary>
        public FrmAdd_Value_Column(GARRERIAMain mFTSmain, GridColumn _columns)
        {
            table = string.Empty;
            type_column = string.Empty;
            type_edit = string.Empty;
            point_control_1 = new Point(7, -10);

            try
            {
                this.GARRERIAMain = mFTSmain;
                this.type_edit = _columns.ColumnEdit.EditorTypeName.ToString();
                InitializeComponent();

                LoadLayout(this.GARRERIAMain);

                this.MinimizeBox = false;
                this.MaximizeBox = false;
                // The designer places all editors at almost the same spot, so every one is hidden
                // first and only the chosen one is shown.
                this.grb_txt_nameidcombo.Visible = false;
                this.grb_combobox.Visible = false;
                this.grb_txt_string.Visible = false;
                this.grb_txt_decimal.Visible = false;
                this.dateEdit1.Visible = false;
                this.grb_ckb_checkbox.Visible = false;
                if (this.type_edit.Equals(FixValue.COMBOBOX))
                {
                    this._is_combobox = true;

                    RepositoryItemLookUpEdit _reposity_item = (RepositoryItemLookUpEdit)_columns.ColumnEdit;
                    this.grb_combobox.Visible = true;
                    this.grb_combobox.Location = point_control_1;
                    // If the combobox's source type is not named GARRERIADataSet, the source is
                    // cast to List<ItemCombobox>. Any other source type throws
                    // InvalidCastException, which the catch below reports.
                    if (_reposity_item.DataSource.GetType().Name.Equals("GARRERIADataSet"))
                    {
                        // Copy gives the dialog's combo its own table, separate from the one the
                        // grid editor is bound to.
                        DataTable tbl = ((DataTable)_reposity_item.DataSource).Copy();
                        this.grb_combobox.Set(mFTSmain, tbl, _reposity_item.ValueMember, _reposity_item.DisplayMember, ComboComType.NameOnly, true);
                    }
                    else
                    {
                        List<ItemCombobox> lst_item = (List<ItemCombobox>)_reposity_item.DataSource;
                        this.grb_combobox.Set(lst_item);

                    }
                }

                else if (this.type_edit.Equals(FixValue.CHECKBOX))
                {
                    this._is_checkbox = true;
                    this.grb_ckb_checkbox.Visible = true;
                    this.grb_ckb_checkbox.Location = point_control_1;
                }
                else if (this.type_edit.Equals(FixValue.DATE))
                {
                    RepositoryItemDateEdit _reposity_item = (RepositoryItemDateEdit)_columns.ColumnEdit;
                    this.dateEdit1.Visible = true;
                    // The grid editor's mask is copied, and UseMaskAsDisplayFormat makes the
                    // displayed text follow that same mask.
                    this.dateEdit1.DateTime.Properties.Mask.EditMask = _reposity_item.Mask.EditMask;
                    this.dateEdit1.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
                    this.dateEdit1.Location = point_control_1;
                    type_column = _columns.ColumnType.Name;
                }
                else
                {
                    // This branch covers every other editor type. SetType then picks the text or
                    // numeric editor from the column's data type.
                    type_column = _columns.ColumnType.Name;
                    // Only the last character of the edit format is read as the number of
                    // decimals. A format of two or more characters ending in a digit gives that
                    // digit, for example "N03" gives 3 and "n2" gives 2. Formats ending in a
                    // non-digit leave count at 0 because TryParse sets it to
                    // 0 when it fails.
                    string f = _columns.ColumnEdit.EditFormat.FormatString.ToString();
                    // A format of one character or less skips parsing. For example, "N" leaves
                    // count at 0, which gives no decimal places.
                    int count = 0;
                    if (f.Length > 1)
                        int.TryParse(f.Substring(f.Length - 1, 1), out count);
                    SetType(type_column, count);


                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }


        /// <summary>
        /// Chooses the editor exactly as the two-argument column constructor does. The only
        /// difference is that the editor is placed at X 10 instead of X 7.
        /// </summary>
        public FrmAdd_Value_Column(GARRERIAMain mFTSmain, GridColumn _columns, bool isCopy, string destinatonColumn)
        {
            table = string.Empty;
            type_column = string.Empty;
            type_edit = string.Empty;
            point_control_1 = new Point(10, -10);

            try
            {
                this.GARRERIAMain = mFTSmain;
                this.type_edit = _columns.ColumnEdit.EditorTypeName.ToString();
                InitializeComponent();
                LoadLayout(this.GARRERIAMain);

                this.MinimizeBox = false;
                this.MaximizeBox = false;
                this.grb_txt_nameidcombo.Visible = false;
                this.grb_combobox.Visible = false;
                this.grb_txt_string.Visible = false;
                this.grb_txt_decimal.Visible = false;
                this.dateEdit1.Visible = false;
                this.grb_ckb_checkbox.Visible = false;
                if (this.type_edit.Equals(FixValue.COMBOBOX))
                {
                    this._is_combobox = true;

                    RepositoryItemLookUpEdit _reposity_item = (RepositoryItemLookUpEdit)_columns.ColumnEdit;
                    this.grb_combobox.Visible = true;
                    this.grb_combobox.Location = point_control_1;
                    if (_reposity_item.DataSource.GetType().Name.Equals("GARRERIADataSet"))
                    {
                        DataTable tbl = ((DataTable)_reposity_item.DataSource).Copy();
                        this.grb_combobox.Set(mFTSmain, tbl, _reposity_item.ValueMember, _reposity_item.DisplayMember, ComboComType.NameOnly, true);
                    }
                    else
                    {
                        List<ItemCombobox> lst_item = (List<ItemCombobox>)_reposity_item.DataSource;
                        this.grb_combobox.Set(lst_item);

                    }
                }

                else if (this.type_edit.Equals(FixValue.CHECKBOX))
                {
                    this._is_checkbox = true;
                    this.grb_ckb_checkbox.Visible = true;
                    this.grb_ckb_checkbox.Location = point_control_1;
                }
                else if (this.type_edit.Equals(FixValue.DATE))
                {
                    RepositoryItemDateEdit _reposity_item = (RepositoryItemDateEdit)_columns.ColumnEdit;
                    this.dateEdit1.Visible = true;
                    this.dateEdit1.DateTime.Properties.Mask.EditMask = _reposity_item.Mask.EditMask;
                    this.dateEdit1.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
                    this.dateEdit1.Location = point_control_1;
                    type_column = _columns.ColumnType.Name;
                }
                else
                {
                    type_column = _columns.ColumnType.Name;
                    string f = _columns.ColumnEdit.EditFormat.FormatString.ToString();
                    int count = 0;
                    if (f.Length > 1)
                        int.TryParse(f.Substring(f.Length - 1, 1), out count);
                    SetType(type_column, count);


                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Builds the dialog for picking a row of _table_name in _dataset through the name/ID
        /// control. list_type and condition are passed on to the control's Set, and no other editor
        /// is shown.
        /// </summary>
        public FrmAdd_Value_Column(GARRERIAMain mFTSmain, DataSet _dataset, string _table_name, ListType list_type, string condition)
        {
            table = string.Empty;
            type_column = string.Empty;
            type_edit = string.Empty;
            point_control_1 = new Point(10, -10);
            try
            {
                this.GARRERIAMain = mFTSmain;
                this.ds = _dataset;
                this.table = _table_name;
                InitializeComponent();
                LoadLayout(this.GARRERIAMain);
                this._is_nameidcombo = true;
                this.grb_txt_nameidcombo.Visible = true;

                // Set runs after ds and table are stored, because the lookup handlers later key
                // BindingContext on those same two fields.
                this.grb_txt_nameidcombo.Set(mFTSmain, ds, table, list_type, condition, true);
                this.grb_txt_nameidcombo.Location = point_control_1;
                this.grb_combobox.Visible = false;
                this.grb_txt_string.Visible = false;
                this.grb_txt_decimal.Visible = false;
                this.dateEdit1.Visible = false;
                this.grb_ckb_checkbox.Visible = false;
                this.grb_txt_decimal.NumericTextBox.EditValue = 0;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// quy ddinh quy cach cho cac kieu hinh:
        /// Tu dong dinh nghia kich thuoc xuat hien cua kieu du lieu
        /// Tu dong dinh nghia kich thuoc ky tu va kieu nhap du lieu
        /// Tu dong dinh nghia kich thuoc ky tu cua textbox kieu string
        /// </summary>
        /// <param name="_type_name">Kieu du lieu cua column</param>
        /// <param name="count">Phan lam tron dang theo kieu 0.000 --> count = 3</param>
        private void SetType(string _type_name, int count)
        {
            // Only one of two editors can be shown. A string type shows the text box. A decimal
            // type shows the numeric box with count decimal places; for example, a format of "N2"
            // gives SetDecimalPlace(2). The Int16, Int32 and Int64 types use the numeric box with
            // 0 places and ignore count. Any other type name shows no editor.
            try
            {
                string typeName = _type_name.ToUpper();
                if (typeName.Equals(FixValue.STRING))
                {
                    this.grb_txt_string.Visible = true;
                    this.grb_txt_string.Location = point_control_1;
                }
                else if (typeName.Equals(FixValue.DECIMAL))
                {
                    this.grb_txt_decimal.Visible = true;
                    this.grb_txt_decimal.Location = point_control_1;
                    this.grb_txt_decimal.SetDecimalPlace(count);

                }
                else if (typeName.Equals(FixValue.INT16))
                {
                    this.grb_txt_decimal.Visible = true;
                    this.grb_txt_decimal.Location = point_control_1;
                    this.grb_txt_decimal.SetDecimalPlace(0);
                }
                else if (typeName.Equals(FixValue.INT32))
                {
                    this.grb_txt_decimal.Visible = true;
                    this.grb_txt_decimal.Location = point_control_1;
                    this.grb_txt_decimal.SetDecimalPlace(0);
                }
                else if (typeName.Equals(FixValue.INT64))
                {
                    this.grb_txt_decimal.Visible = true;
                    this.grb_txt_decimal.Location = point_control_1;
                    this.grb_txt_decimal.SetDecimalPlace(0);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        } // SetType(string _type_name, int count)

        /// <summary>
        /// Thuc hien cac chuc nang lua chọn khi click OK
        /// </summary>
        /// <param name="sender">this.btnOK</param>
        /// <param name="e">null</param>
        private void On_btnOK_Click(object sender, EventArgs e)
        {

            // Setting DialogResult closes a dialog opened with ShowDialog, so each branch that
            // sets it ends the dialog with that result.
            if (this._is_combobox)
            {
                // Stores the string form of the selected key (EditValue), not the displayed text.
                this.value = this.grb_combobox.ComboBox.EditValue.ToString();

                this.DialogResult = DialogResult.OK;
            }
            else if (this._is_nameidcombo)
            {
                // Joins the ID and the displayed name into one string, with SYMBOL.SPLITSTRING
                // between them.
                this.value = this.grb_txt_nameidcombo.txtID.EditValue.ToString() + SYMBOL.SPLITSTRING + this.grb_txt_nameidcombo.txtName.Text;
                this.DialogResult = DialogResult.OK;
            }
            else if (this._is_checkbox)
            {
                // The checkbox result is returned as a boxed bool.
                this.value = this.grb_ckb_checkbox.CheckBox.Checked;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // An empty numeric box is set to 0 first, because Convert.ToDecimal and
                // Convert.ToInt32 throw FormatException on an empty string. The reset runs on
                // every path of this branch, even when the visible editor is the text box or the
                // date edit.
                if (this.grb_txt_decimal.NumericTextBox.EditValue == null || this.grb_txt_decimal.NumericTextBox.EditValue.ToString().Equals(string.Empty))
                    this.grb_txt_decimal.NumericTextBox.EditValue = 0;

                // If type_column matches none of these cases, value is left unchanged and
                // DialogResult is not set, so the dialog stays open.
                switch (this.type_column.ToUpper())
                {
                    case FixValue.STRING:
                        {
                            // The text box's EditValue is read with Convert.ToString, so an empty
                            // text input gives an empty string.
                            this.value = Convert.ToString(this.grb_txt_string.Textbox.EditValue);
                            this.DialogResult = DialogResult.OK;
                            break;
                        }
                    case FixValue.DECIMAL:
                        {
                            this.value = Convert.ToDecimal(this.grb_txt_decimal.NumericTextBox.EditValue);
                            this.DialogResult = DialogResult.OK;
                            break;

                        }
                    case FixValue.INT16:
                        {
                            // An Int16 column gets its value converted with Convert.ToInt32, so
                            // value holds a boxed int and not a short.
                            this.value = Convert.ToInt32(this.grb_txt_decimal.NumericTextBox.EditValue);
                            this.DialogResult = DialogResult.OK;
                            break;
                        }
                    case FixValue.INT32:
                        {
                            this.value = Convert.ToInt32(this.grb_txt_decimal.NumericTextBox.EditValue);
                            this.DialogResult = DialogResult.OK;
                            break;
                        }
                    case FixValue.INT64:
                        {
                            this.value = Convert.ToInt32(this.grb_txt_decimal.NumericTextBox.EditValue);
                            this.DialogResult = DialogResult.OK;
                            break;
                        }
                    case FixValue.DATE:
                        {
                            // Convert.ToDateTime returns DateTime.MinValue when EditValue is null,
                            // so an empty date edit yields that value instead of throwing.
                            this.value = Convert.ToDateTime(this.dateEdit1.DateTime.EditValue);
                            this.DialogResult = DialogResult.OK;
                            break;
                        }
                    case FixValue.DATETIME:
                        {
                            this.value = Convert.ToDateTime(this.dateEdit1.DateTime.EditValue);
                            this.DialogResult = DialogResult.OK;
                            break;
                        }
                }
            }
        }// On_btnOK_Click(object sender, EventArgs e)

        /// <summary>
        /// Thuc hien cac chuc nang khi click button cancel
        /// </summary>
        /// <param name="sender">this.btnCancel</param>
        /// <param name="e">null</param>
        private void On_btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to Cancel closes the modal dialog. value keeps whatever it held
            // before.
            this.DialogResult = DialogResult.Cancel;
        } // On_btnCancel_Click(object sender, EventArgs e)

        private void txt_name_LostFocus(object sender, EventArgs e)
        {
            // When focus leaves the name/ID control, ProcessMa runs on it. A pending row edit is
            // committed only if the control's IsChanged reports a change.
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged == true)
                {
                    // EndCurrentEdit pushes the pending edit on the current row of ds.table into
                    // the DataSet. ds and table are set only by the DataSet constructor, the only
                    // constructor that shows this control.
                    BindingContext[ds, table].EndCurrentEdit();
                }
            }
            catch (GARRERIAException GARRERIAEx)
            {
                // Failures are passed to the main exception manager rather than shown by this
                // form.
                base.GARRERIAMain.ExceptionManager.ProcessException(GARRERIAEx);
            }
            catch (Exception Ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
        }

        /// <summary>
        /// Runs when the lookup is requested on the name/ID control. ProcessLookup runs first, then
        /// the same IsChanged check as on leaving focus decides whether to commit the row edit.
        /// </summary>
        private void nameidcomlookupedit_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged == true)
                {
                    BindingContext[ds, table].EndCurrentEdit();
                }
            }
            catch (GARRERIAException GARRERIAEx)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(GARRERIAEx);
            }
            catch (Exception Ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
        }
        #endregion

        #region Delegate

        #region DelegateControl
        /// <summary>
        /// Overrides the base form's mapping from a table name to its list form type by delegating
        /// to GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Overrides the base form's mapping from a table name to its edit-detail form type, again
        /// through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }



        #endregion

        #region Form

        /// <summary>
        /// The designer wires this handler to the customization button's Click event. It opens the
        /// base form's customization at the origin point with the current GARRERIAMain.
        /// </summary>
        private void FrmAction_MouseDown(object sender, EventArgs e)
        {
            base.FormCustomization(new Point(0, 0), base.GARRERIAMain);
        }
        #endregion Form



        #endregion




    }
}
