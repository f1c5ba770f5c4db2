/*
 * A dialog that asks the user for one value, shows the single editor that fits the source it was
 * built from, and hands the result back through the public value field. Each constructor hides the
 * seven editor controls, then shows one at the shared Address and sets a flag for the kind it
 * chose. The grid-column constructor goes by the column's repository editor type and, for plain
 * editors, by the column's data type. The other two constructors bind an ID/name picker or a combo
 * box to a caller's DataSet table. On OK, btnSaveQ_Click tests the flags in a fixed order to pick
 * the editor to read, converts its content, stores it in value and then sets DialogResult.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.Base.Forms
{
    /// <summary>
    /// The groupBox and GARRERIAMain members used below come from FrmBaseForm, not from this class.
    /// </summary>
    public class FrmAdd_Value_Column_Permission : FrmBaseForm
    {
        /// <summary>
        /// Result of the dialog, assigned by btnSaveQ_Click just before DialogResult becomes OK;
        /// left null on Cancel or when no case matches. Its runtime type depends on the path taken:
        /// string, bool, decimal, int or DateTime.
        /// </summary>
        public object value;

        /// <summary>
        /// Set for lookup-editor columns and by the combo-box constructor; btnSaveQ_Click tests it
        /// first, so it takes precedence over the other flags.
        /// </summary>
        private bool isCombobox;
        /// <summary>
        /// Set only for check-edit columns; OK then returns the checkbox's Checked state as a bool.
        /// </summary>
        private bool isCheckCombobox;
        /// <summary>
        /// Set only for checked-combo columns; OK then returns the trimmed popup text.
        /// </summary>
        private bool isCheckedPopupContainerEdit;
        /// <summary>
        /// Set only by the ID/name picker constructor; OK then returns "ID:Name".
        /// </summary>
        private bool isCheckCombo;


        /// <summary>
        /// DataSet passed to the second and third constructors; together with table_name it selects
        /// the binding manager that the picker handlers commit. It stays null with the grid-column
        /// constructor.
        /// </summary>
        private DataSet DSB;
        private IContainer components;
        private GARRERIAButton btnSaveQ;
        private GARRERIAButton btnClose;
        private GARRERIATextCom txtNumericCom_txsTotalCreditLimitN;
        private GARRERIANumericCom in1NumericCom_txsTotalCreditLimitN;
        private GARRERIAComboCom taxCombox_txsTotalCreditLimitN;
        private GARRERIADateCom dateCom_txsTotalCreditLimitN;
        private GARRERIANameIDCom selectIDcom_txsTotalCreditLimitN;
        private GARRERIACheckCom checkBoxCom_txsTotalCreditLimitN;
        private GARRERIACheckListCom popupContainerControlCom_txsTotalCreditLimitN;

        /// <summary>
        /// Upper-cased in SetDataByTypeV2 and btnSaveQ_Click to choose the editor and the
        /// conversion. It is set from the column's CLR type name only in the date and plain-editor
        /// branches, so it stays empty for lookup, checked-combo and check-edit columns.
        /// </summary>
        private string columnName = string.Empty;
        /// <summary>
        /// Holds the repository editor's type name, which the grid-column constructor compares as a
        /// string to choose a branch.
        /// </summary>
        private string columnEditType = string.Empty;
        private string table_name = string.Empty;
        /// <summary>
        /// Slot that each shown editor is moved to, replacing its designer location so the one
        /// visible editor always sits in the same place.
        /// </summary>
        private Point Address = new Point(3, 3);

        /// <summary>
        /// Only builds the designer controls and sets no flag. OK then takes the typed path with an
        /// empty columnName, matches no case and sets no DialogResult.
        /// </summary>
        public FrmAdd_Value_Column_Permission()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the editor from a grid column's repository item; ColumnEdit is read before
        /// anything else. Any exception here is shown in a message box and the constructor returns
        /// normally.
        /// </summary>
        public FrmAdd_Value_Column_Permission(GARRERIAMain mFTSmain, GridColumn _columns)
        {
            columnName = string.Empty;
            columnEditType = string.Empty;
            table_name = string.Empty;
            Address = new Point(3, 3);

            try
            {
                GARRERIAMain = mFTSmain;
                columnEditType = _columns.ColumnEdit.EditorTypeName.ToString();
                // The designer creates the editor controls here, so every later line that touches
                // them depends on this call.
                InitializeComponent();
                // Each editor starts hidden with a neutral default, so only the branch below
                // decides which one appears.
                selectIDcom_txsTotalCreditLimitN.Visible = false;
                txtNumericCom_txsTotalCreditLimitN.Visible = false;
                in1NumericCom_txsTotalCreditLimitN.Visible = false;
                dateCom_txsTotalCreditLimitN.Visible = false;
                checkBoxCom_txsTotalCreditLimitN.Visible = false;
                popupContainerControlCom_txsTotalCreditLimitN.Visible = false;
                taxCombox_txsTotalCreditLimitN.Visible = false;

                selectIDcom_txsTotalCreditLimitN.txtID.EditValue = string.Empty;
                txtNumericCom_txsTotalCreditLimitN.Textbox.EditValue = string.Empty;
                in1NumericCom_txsTotalCreditLimitN.NumericTextBox.EditValue = 0;
                dateCom_txsTotalCreditLimitN.DateTime.DateTime = DateTime.Today;
                checkBoxCom_txsTotalCreditLimitN.CheckBox.EditValue = false;
                popupContainerControlCom_txsTotalCreditLimitN.PopupEdit.EditValue = string.Empty;
                taxCombox_txsTotalCreditLimitN.ComboBox.EditValue = string.Empty;

                // Editor types are matched by name; any type not listed falls to the final else,
                // which chooses by the column's data type instead.
                if (columnEditType == "RepositoryItemLookUpEdit")
                {
                    isCombobox = true;
                    RepositoryItemLookUpEdit combobox = _columns.ColumnEdit as RepositoryItemLookUpEdit;
                    taxCombox_txsTotalCreditLimitN.Visible = true;
                    taxCombox_txsTotalCreditLimitN.Location = Address;
                    // A source whose type is named DataSet is copied; any other source is cast to
                    // List<ItemCombobox>.
                    string datasourcetype = combobox.DataSource.GetType().Name;
                    if (datasourcetype == "DataSet")
                    {
                        // Only the first table is copied and bound, shown by name only through
                        // ComboComType.NameOnly; the copy is separate from the grid editor's
                        // DataSet.
                        DataTable dt = (combobox.DataSource as DataSet).Tables[0].Copy();
                        taxCombox_txsTotalCreditLimitN.Set(mFTSmain, dt, combobox.ValueMember, combobox.DisplayMember, ComboComType.NameOnly);
                    }
                    else
                    {
                        List<ItemCombobox> items = combobox.DataSource as List<ItemCombobox>;
                        taxCombox_txsTotalCreditLimitN.Set(items);
                    }
                }
                else if (columnEditType == "RepositoryItemCheckedComboBoxEdit")
                {
                    // The checked-combo path shows the checklist control and fills it from the
                    // grid editor's source.
                    isCheckedPopupContainerEdit = true;
                    RepositoryItemCheckedComboBoxEdit combobox = _columns.ColumnEdit as RepositoryItemCheckedComboBoxEdit;
                    popupContainerControlCom_txsTotalCreditLimitN.Visible = true;
                    popupContainerControlCom_txsTotalCreditLimitN.Location = Address;
                    string datasourcetype = combobox.DataSource.GetType().Name;
                    if (datasourcetype == "DataSet")
                    {
                        // The whole DataSet is copied and the checklist is bound to its first
                        // table by name, with the grid editor's value and display members.
                        DataSet ds = (combobox.DataSource as DataSet).Copy();
                        string TableName = ds.Tables[0].TableName;
                        popupContainerControlCom_txsTotalCreditLimitN.Set(mFTSmain, ds, TableName, combobox.ValueMember, combobox.DisplayMember);
                    }
                    else
                    {

                        // A list source is rewrapped item by item as ObjectInfo(Id, Name), which
                        // is what the checklist's list overload takes; the item order is kept.
                        List<ItemCombobox> items = combobox.DataSource as List<ItemCombobox>;
                        List<ObjectInfo> obs = new List<ObjectInfo>();
                        foreach (ItemCombobox item in items)
                        {
                            obs.Add(new ObjectInfo(item.Id, item.Name));
                        }
                        popupContainerControlCom_txsTotalCreditLimitN.Set(mFTSmain, obs, combobox.ValueMember, combobox.DisplayMember);
                    }
                }
                else if (columnEditType == "RepositoryItemCheckEdit")
                {
                    // A check-edit column needs no data source; only the checkbox is shown.
                    isCheckCombobox = true;
                    checkBoxCom_txsTotalCreditLimitN.Visible = true;
                    checkBoxCom_txsTotalCreditLimitN.Location = Address;
                }
                else if (columnEditType == "RepositoryItemDateEdit")
                {
                    // The date editor copies the grid editor's mask and its mask-as-display
                    // setting so both format dates alike. columnName is set so that the DATE or
                    // DATETIME case in btnSaveQ_Click reads this editor.
                    RepositoryItemDateEdit combobox = _columns.ColumnEdit as RepositoryItemDateEdit;
                    dateCom_txsTotalCreditLimitN.Visible = true;
                    dateCom_txsTotalCreditLimitN.Location = Address;
                    dateCom_txsTotalCreditLimitN.DateTime.Properties.Mask.EditMask = combobox.Mask.EditMask;
                    dateCom_txsTotalCreditLimitN.DateTime.Properties.Mask.UseMaskAsDisplayFormat = combobox.Mask.UseMaskAsDisplayFormat;
                    columnName = _columns.ColumnType.Name;
                }
                else
                {
                    checkBoxCom_txsTotalCreditLimitN.Visible = false;
                    taxCombox_txsTotalCreditLimitN.Visible = false;
                    columnName = _columns.ColumnType.Name;

                    // Decimal places come from the last two characters of the edit format when it
                    // is longer than two characters. For example "D10" gives 10, while "N2" is too
                    // short and a non-numeric tail fails TryParse; both of those leave 0.
                    string editFormat = _columns.ColumnEdit.EditFormat.FormatString.ToString();
                    int decimalplace = 0;
                    if (editFormat.Length > 2)
                    {
                        int.TryParse(editFormat.Substring(editFormat.Length - 2, 2), out decimalplace);
                    }
                    // decimalplace is applied only to INT/INT32 columns; the other numeric cases
                    // in SetDataByTypeV2 use 0 or keep the editor's setting.
                    SetDataByTypeV2(columnName, decimalplace);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Builds an ID/name picker bound to a table of the given DataSet, passing list_type and
        /// condition on to GARRERIANameIDCom.Set. DSB and table_name are stored so that the
        /// picker's Leave and Lookup handlers end edits on the same binding.
        /// </summary>
        public FrmAdd_Value_Column_Permission(GARRERIAMain mFTSmain, DataSet _dataset, string _table_name, ListType list_type, string condition)
        {
            columnName = string.Empty;
            columnEditType = string.Empty;
            table_name = string.Empty;
            Address = new Point(3, 3);
            try
            {
                GARRERIAMain = mFTSmain;
                DSB = _dataset;
                this.table_name = _table_name;
                InitializeComponent();
                // With isCheckCombo set, OK returns the picker's ID and name.
                isCheckCombo = true;
                selectIDcom_txsTotalCreditLimitN.Visible = true;
                selectIDcom_txsTotalCreditLimitN.Set(mFTSmain, DSB, table_name, list_type, condition, true);
                selectIDcom_txsTotalCreditLimitN.Location = Address;
                taxCombox_txsTotalCreditLimitN.Visible = false;
                txtNumericCom_txsTotalCreditLimitN.Visible = false;
                in1NumericCom_txsTotalCreditLimitN.Visible = false;
                dateCom_txsTotalCreditLimitN.Visible = false;
                checkBoxCom_txsTotalCreditLimitN.Visible = false;
                popupContainerControlCom_txsTotalCreditLimitN.Visible = false;
                // The numeric editor is zeroed even though it stays hidden.
                in1NumericCom_txsTotalCreditLimitN.NumericTextBox.EditValue = 0;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Builds a combo box filled from the given DataSet table, with ID and Name as its value
        /// and display columns and typecbo as its display style. Because isCombobox is set, OK
        /// returns its EditValue as a string.
        /// </summary>
        public FrmAdd_Value_Column_Permission(GARRERIAMain mFTSmain, DataSet _dataset, string _table_name, string ID, string Name, ComboComType typecbo, string condition)
        {
            columnName = string.Empty;
            columnEditType = string.Empty;
            table_name = string.Empty;
            Address = new Point(3, 3);
            try
            {
                GARRERIAMain = mFTSmain;
                DSB = _dataset;
                this.table_name = _table_name;
                InitializeComponent();
                isCombobox = true;
                taxCombox_txsTotalCreditLimitN.Visible = true;
                taxCombox_txsTotalCreditLimitN.Set(mFTSmain, this.table_name, _dataset, ID, Name, typecbo, true);
                taxCombox_txsTotalCreditLimitN.Location = Address;
                selectIDcom_txsTotalCreditLimitN.Visible = false;
                txtNumericCom_txsTotalCreditLimitN.Visible = false;
                in1NumericCom_txsTotalCreditLimitN.Visible = false;
                dateCom_txsTotalCreditLimitN.Visible = false;
                checkBoxCom_txsTotalCreditLimitN.Visible = false;
                popupContainerControlCom_txsTotalCreditLimitN.Visible = false;
                in1NumericCom_txsTotalCreditLimitN.NumericTextBox.EditValue = 0;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Shows one editor for a type name, compared upper-cased, and places it at Address. A name
        /// outside these cases leaves every editor hidden, and because btnSaveQ_Click lists only
        /// names found here, OK then matches no case either.
        /// </summary>
        private void SetDataByTypeV2(String columnType, int decimalplace)
        {

            try
            {
                string type = columnType.ToUpper();
                switch (type)
                {
                    case "TXSTOTAL":
                    case "TXSAMOUNTREQ":
                    case "TXSTOTALNETCREDITBASE":
                    case "TXSTOTALNET":
                    // Decimal-like names show the numeric editor without changing its decimal
                    // places; its value is still the 0 set by the constructor.
                    case "DECIMAL":
                        {
                            selectIDcom_txsTotalCreditLimitN.Visible = false;
                            txtNumericCom_txsTotalCreditLimitN.Visible = false;
                            in1NumericCom_txsTotalCreditLimitN.Visible = true;
                            in1NumericCom_txsTotalCreditLimitN.Location = Address;
                            dateCom_txsTotalCreditLimitN.Visible = false;
                            break;
                        }
                    // Integer columns take the place count parsed from the edit format and are
                    // reset to 0.
                    case "INT":
                    case "INT32":
                        {
                            selectIDcom_txsTotalCreditLimitN.Visible = false;
                            txtNumericCom_txsTotalCreditLimitN.Visible = false;
                            in1NumericCom_txsTotalCreditLimitN.Visible = true;
                            in1NumericCom_txsTotalCreditLimitN.Location = Address;
                            in1NumericCom_txsTotalCreditLimitN.NumericTextBox.EditValue = 0;
                            in1NumericCom_txsTotalCreditLimitN.SetDecimalPlace(decimalplace);
                            dateCom_txsTotalCreditLimitN.Visible = false;
                            break;
                        }
                    // Booleans are entered as numbers with no decimals, and btnSaveQ_Click returns
                    // them as Int32 rather than bool.
                    case "BIT":
                    case "BOOLEAN":
                        {
                            selectIDcom_txsTotalCreditLimitN.Visible = false;
                            txtNumericCom_txsTotalCreditLimitN.Visible = false;
                            in1NumericCom_txsTotalCreditLimitN.Visible = true;
                            in1NumericCom_txsTotalCreditLimitN.Location = Address;
                            dateCom_txsTotalCreditLimitN.Visible = false;
                            in1NumericCom_txsTotalCreditLimitN.NumericTextBox.EditValue = 0;
                            in1NumericCom_txsTotalCreditLimitN.SetDecimalPlace(0);
                            break;
                        }
                    case "SHORT":
                    case "INT16":
                        {
                            selectIDcom_txsTotalCreditLimitN.Visible = false;
                            txtNumericCom_txsTotalCreditLimitN.Visible = false;
                            in1NumericCom_txsTotalCreditLimitN.Visible = true;
                            in1NumericCom_txsTotalCreditLimitN.Location = Address;
                            dateCom_txsTotalCreditLimitN.Visible = false;
                            // The value is boxed as a short here, but btnSaveQ_Click converts the
                            // entry with Convert.ToInt32.
                            in1NumericCom_txsTotalCreditLimitN.NumericTextBox.EditValue = (short)0;
                            in1NumericCom_txsTotalCreditLimitN.SetDecimalPlace(0);
                            break;
                        }
                    // Text types use the plain text editor, whose EditValue the constructor set to
                    // an empty string.
                    case "VARCHAR":
                    case "STRING":
                        {
                            selectIDcom_txsTotalCreditLimitN.Visible = false;
                            txtNumericCom_txsTotalCreditLimitN.Visible = false;
                            in1NumericCom_txsTotalCreditLimitN.Visible = false;
                            dateCom_txsTotalCreditLimitN.Visible = false;
                            txtNumericCom_txsTotalCreditLimitN.Visible = true;
                            txtNumericCom_txsTotalCreditLimitN.Location = Address;
                            break;
                        }
                    // DATE and DATETIME show the same date editor, which the constructor set to
                    // today's date.
                    case "DATE":
                        {
                            selectIDcom_txsTotalCreditLimitN.Visible = false;
                            txtNumericCom_txsTotalCreditLimitN.Visible = false;
                            in1NumericCom_txsTotalCreditLimitN.Visible = false;
                            dateCom_txsTotalCreditLimitN.Visible = true;
                            dateCom_txsTotalCreditLimitN.Location = Address;
                            break;
                        }
                    case "DATETIME":
                        {
                            selectIDcom_txsTotalCreditLimitN.Visible = false;
                            txtNumericCom_txsTotalCreditLimitN.Visible = false;
                            in1NumericCom_txsTotalCreditLimitN.Visible = false;
                            dateCom_txsTotalCreditLimitN.Visible = true;
                            dateCom_txsTotalCreditLimitN.Location = Address;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reads the editor chosen at construction, stores the converted result in value, then sets
        /// DialogResult to OK, which closes the dialog when it is shown modally. When no flag is
        /// set, columnName picks the conversion. A name with no case leaves value and DialogResult
        /// unchanged, so the dialog stays open.
        /// </summary>
        private void btnSaveQ_Click(object sender, EventArgs e)
        {
            if (isCombobox)
            {
                // ToString turns the selected key into a string, whatever its type in the source.
                value = taxCombox_txsTotalCreditLimitN.ComboBox.EditValue.ToString();
                this.DialogResult = DialogResult.OK;
            }
            else if (isCheckedPopupContainerEdit)
            {
                // The text loses its first three and last four characters, and ", " separators
                // become ",". For example, a 12-character text keeps its middle five characters,
                // and "a, b" becomes "a,b". A non-empty text needs at least seven characters for
                // both removals to work; an empty text is returned as is.
                string checkedValues = popupContainerControlCom_txsTotalCreditLimitN.PopupEdit.EditValue.ToString();
                if (checkedValues.Length > 0)
                {
                    checkedValues = checkedValues.Remove(0, 3);
                    checkedValues = checkedValues.Remove(checkedValues.Length - 4, 4);
                    checkedValues = checkedValues.Replace(", ", ",");
                }

                value = checkedValues;
                this.DialogResult = DialogResult.OK;
            }
            else if (isCheckCombo)
            {
                // ID and name are joined with a colon, so ID "A01" with name "Alpha" gives
                // "A01:Alpha".
                value = this.selectIDcom_txsTotalCreditLimitN.txtID.EditValue.ToString() + ":" + selectIDcom_txsTotalCreditLimitN.txtName.Text;
                this.DialogResult = DialogResult.OK;
            }
            else if (isCheckCombobox)
            {
                value = checkBoxCom_txsTotalCreditLimitN.CheckBox.Checked;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // A null or empty numeric entry is reset to 0 so that the conversions below get a
                // number; Convert.ToDecimal and Convert.ToInt32 throw FormatException on an empty
                // string.
                if (in1NumericCom_txsTotalCreditLimitN.NumericTextBox.EditValue == null || in1NumericCom_txsTotalCreditLimitN.NumericTextBox.EditValue.ToString().Equals(string.Empty))
                {
                    this.in1NumericCom_txsTotalCreditLimitN.NumericTextBox.EditValue = 0;
                }

                string currentcolumn = columnName.ToUpper();
                switch (currentcolumn)
                {
                    // TXSTOTAL and STRING read the text editor's EditValue as a string.
                    case "TXSTOTAL":
                    case "STRING":
                        {
                            value = this.txtNumericCom_txsTotalCreditLimitN.Textbox.EditValue.ToString();
                            this.DialogResult = DialogResult.OK;
                            break;
                        }
                    case "DECIMAL":
                        {
                            value = Convert.ToDecimal(this.in1NumericCom_txsTotalCreditLimitN.NumericTextBox.EditValue);
                            this.DialogResult = DialogResult.OK;
                            break;
                        }
                    case "INT":
                    case "INT32":
                        {
                            value = Convert.ToInt32(this.in1NumericCom_txsTotalCreditLimitN.NumericTextBox.EditValue);
                            this.DialogResult = DialogResult.OK;
                            break;
                        }
                    // SHORT/INT16 here and BIT/BOOLEAN below are both returned as Int32.
                    case "SHORT":
                    case "INT16":
                        {
                            value = Convert.ToInt32(this.in1NumericCom_txsTotalCreditLimitN.NumericTextBox.EditValue);
                            this.DialogResult = DialogResult.OK;
                            break;
                        }
                    case "BIT":
                    case "BOOLEAN":
                        {
                            value = Convert.ToInt32(this.in1NumericCom_txsTotalCreditLimitN.NumericTextBox.EditValue);
                            this.DialogResult = DialogResult.OK;
                            break;
                        }
                    // Date cases read the date editor, which holds today's date unless the user
                    // changed it.
                    case "DATE":
                        {
                            value = Convert.ToDateTime(this.dateCom_txsTotalCreditLimitN.DateTime.EditValue);
                            this.DialogResult = DialogResult.OK;
                            break;
                        }
                    case "DATETIME":
                        {
                            value = Convert.ToDateTime(this.dateCom_txsTotalCreditLimitN.DateTime.EditValue);
                            this.DialogResult = DialogResult.OK;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Sets DialogResult to Cancel and leaves value untouched.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// When the picker loses focus, runs its ProcessMa. If the picker then reports a change,
        /// EndCurrentEdit pushes the pending edit into the DSB/table_name binding. Exceptions go to
        /// the main form's ExceptionManager instead of a message box.
        /// </summary>
        private void SelectIDcomQN_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();

                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingManagerBase bmb = BindingContext[DSB, table_name];
                    bmb.EndCurrentEdit();
                }
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Works like the Leave handler but runs ProcessLookup; it handles the picker's Lookup
        /// event.
        /// </summary>
        private void OnLookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();

                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingManagerBase bmb = BindingContext[DSB, table_name];
                    bmb.EndCurrentEdit();
                }
            }
            catch (GARRERIAException fex)
            {
                // The GARRERIAException catch comes before the general one because C# requires a
                // more derived exception to be caught first; both pass the exception on in the
                // same way.
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components may be null, since InitializeComponent never assigns it.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdd_Value_Column_Permission));
            this.taxCombox_txsTotalCreditLimitN = new GARRERIAComboCom();
            this.in1NumericCom_txsTotalCreditLimitN = new GARRERIANumericCom();
            this.txtNumericCom_txsTotalCreditLimitN = new GARRERIATextCom();
            this.btnClose = new GARRERIAButton();
            this.btnSaveQ = new GARRERIAButton();
            this.dateCom_txsTotalCreditLimitN = new GARRERIADateCom();
            this.selectIDcom_txsTotalCreditLimitN = new GARRERIANameIDCom();
            this.checkBoxCom_txsTotalCreditLimitN = new GARRERIACheckCom();
            this.popupContainerControlCom_txsTotalCreditLimitN = new GARRERIACheckListCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.popupContainerControlCom_txsTotalCreditLimitN);
            this.groupBox.Controls.Add(this.checkBoxCom_txsTotalCreditLimitN);
            this.groupBox.Controls.Add(this.selectIDcom_txsTotalCreditLimitN);
            this.groupBox.Controls.Add(this.dateCom_txsTotalCreditLimitN);
            this.groupBox.Controls.Add(this.taxCombox_txsTotalCreditLimitN);
            this.groupBox.Controls.Add(this.btnSaveQ);
            this.groupBox.Controls.Add(this.btnClose);
            this.groupBox.Controls.Add(this.txtNumericCom_txsTotalCreditLimitN);
            this.groupBox.Controls.Add(this.in1NumericCom_txsTotalCreditLimitN);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(3, 3);
            this.groupBox.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.groupBox.Size = new System.Drawing.Size(500, 152);
            // 
            // taxCombox_txsTotalCreditLimitN
            // 
            this.taxCombox_txsTotalCreditLimitN.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.taxCombox_txsTotalCreditLimitN.HelpText = "";
            this.taxCombox_txsTotalCreditLimitN.IsChanged = false;
            this.taxCombox_txsTotalCreditLimitN.LabelLength = 118;
            this.taxCombox_txsTotalCreditLimitN.LabelText = "Total Credit Limit :";
            this.taxCombox_txsTotalCreditLimitN.Location = new System.Drawing.Point(6, 23);
            this.taxCombox_txsTotalCreditLimitN.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.taxCombox_txsTotalCreditLimitN.Name = "taxCombox_txsTotalCreditLimitN";
            this.taxCombox_txsTotalCreditLimitN.Size = new System.Drawing.Size(500, 22);
            this.taxCombox_txsTotalCreditLimitN.TabIndex = 0;
            this.taxCombox_txsTotalCreditLimitN.Text = "Total Credit Limit :";
            // 
            // in1NumericCom_txsTotalCreditLimitN
            // 
            this.in1NumericCom_txsTotalCreditLimitN.HelpText = "";
            this.in1NumericCom_txsTotalCreditLimitN.IsChanged = false;
            this.in1NumericCom_txsTotalCreditLimitN.LabelLength = 118;
            this.in1NumericCom_txsTotalCreditLimitN.LabelText = "Total Credit Limit :";
            this.in1NumericCom_txsTotalCreditLimitN.Location = new System.Drawing.Point(9, 46);
            this.in1NumericCom_txsTotalCreditLimitN.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.in1NumericCom_txsTotalCreditLimitN.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.in1NumericCom_txsTotalCreditLimitN.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.in1NumericCom_txsTotalCreditLimitN.Name = "in1NumericCom_txsTotalCreditLimitN";
            this.in1NumericCom_txsTotalCreditLimitN.Size = new System.Drawing.Size(497, 22);
            this.in1NumericCom_txsTotalCreditLimitN.TabIndex = 1;
            this.in1NumericCom_txsTotalCreditLimitN.Text = "Total Credit Limit :";
            // 
            // txtNumericCom_txsTotalCreditLimitN
            // 
            this.txtNumericCom_txsTotalCreditLimitN.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNumericCom_txsTotalCreditLimitN.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNumericCom_txsTotalCreditLimitN.HelpText = "";
            this.txtNumericCom_txsTotalCreditLimitN.LabelLength = 118;
            this.txtNumericCom_txsTotalCreditLimitN.LabelText = "Total Credit Limit :";
            this.txtNumericCom_txsTotalCreditLimitN.Location = new System.Drawing.Point(9, 69);
            this.txtNumericCom_txsTotalCreditLimitN.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.txtNumericCom_txsTotalCreditLimitN.Name = "txtNumericCom_txsTotalCreditLimitN";
            this.txtNumericCom_txsTotalCreditLimitN.Size = new System.Drawing.Size(497, 22);
            this.txtNumericCom_txsTotalCreditLimitN.TabIndex = 2;
            this.txtNumericCom_txsTotalCreditLimitN.Text = "Total Credit Limit :";
            // 
            // btnClose
            // 
            this.btnClose.HelpText = "";
            this.btnClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageOptions.Image")));
            this.btnClose.Location = new System.Drawing.Point(333, 120);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 22);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Cancel";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSaveQ
            // 
            this.btnSaveQ.HelpText = "";
            this.btnSaveQ.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveQ.ImageOptions.Image")));
            this.btnSaveQ.Location = new System.Drawing.Point(252, 120);
            this.btnSaveQ.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btnSaveQ.Name = "btnSaveQ";
            this.btnSaveQ.Size = new System.Drawing.Size(75, 22);
            this.btnSaveQ.TabIndex = 12;
            this.btnSaveQ.Text = "OK";
            this.btnSaveQ.Click += new System.EventHandler(this.btnSaveQ_Click);
            // 
            // dateCom_txsTotalCreditLimitN
            // 
            this.dateCom_txsTotalCreditLimitN.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateCom_txsTotalCreditLimitN.HelpText = "";
            this.dateCom_txsTotalCreditLimitN.IsChanged = false;
            this.dateCom_txsTotalCreditLimitN.LabelLength = 118;
            this.dateCom_txsTotalCreditLimitN.LabelText = "Total Credit Limit :";
            this.dateCom_txsTotalCreditLimitN.Location = new System.Drawing.Point(6, 97);
            this.dateCom_txsTotalCreditLimitN.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.dateCom_txsTotalCreditLimitN.Name = "dateCom_txsTotalCreditLimitN";
            this.dateCom_txsTotalCreditLimitN.Size = new System.Drawing.Size(500, 22);
            this.dateCom_txsTotalCreditLimitN.TabIndex = 7;
            this.dateCom_txsTotalCreditLimitN.Text = "Total Credit Limit :";
            // 
            // selectIDcom_txsTotalCreditLimitN
            // 
            this.selectIDcom_txsTotalCreditLimitN.DisplayName = "Total Credit Limit :";
            this.selectIDcom_txsTotalCreditLimitN.HelpText = "";
            this.selectIDcom_txsTotalCreditLimitN.IsChanged = false;
            this.selectIDcom_txsTotalCreditLimitN.LabelLength = 118;
            this.selectIDcom_txsTotalCreditLimitN.LabelText = "Total Credit Limit :";
            this.selectIDcom_txsTotalCreditLimitN.Location = new System.Drawing.Point(6, 50);
            this.selectIDcom_txsTotalCreditLimitN.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.selectIDcom_txsTotalCreditLimitN.Name = "selectIDcom_txsTotalCreditLimitN";
            this.selectIDcom_txsTotalCreditLimitN.Size = new System.Drawing.Size(500, 22);
            this.selectIDcom_txsTotalCreditLimitN.TabIndex = 6;
            this.selectIDcom_txsTotalCreditLimitN.Text = "Total Credit Limit :";
            this.selectIDcom_txsTotalCreditLimitN.TextIDLength = 100;
            this.selectIDcom_txsTotalCreditLimitN.TextNameLength = 300;
            this.selectIDcom_txsTotalCreditLimitN.Lookup += new LookupEventHandler(this.OnLookup);
            this.selectIDcom_txsTotalCreditLimitN.Leave += new System.EventHandler(this.SelectIDcomQN_Leave);
            // 
            // checkBoxCom_txsTotalCreditLimitN
            // 
            this.checkBoxCom_txsTotalCreditLimitN.HelpText = "";
            this.checkBoxCom_txsTotalCreditLimitN.LabelLenght = 118;
            this.checkBoxCom_txsTotalCreditLimitN.LabelText = "Total Credit Limit :";
            this.checkBoxCom_txsTotalCreditLimitN.Location = new System.Drawing.Point(9, 92);
            this.checkBoxCom_txsTotalCreditLimitN.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.checkBoxCom_txsTotalCreditLimitN.Name = "checkBoxCom_txsTotalCreditLimitN";
            this.checkBoxCom_txsTotalCreditLimitN.Size = new System.Drawing.Size(497, 22);
            this.checkBoxCom_txsTotalCreditLimitN.TabIndex = 13;
            this.checkBoxCom_txsTotalCreditLimitN.Text = "Total Credit Limit :";
            // 
            // popupContainerControlCom_txsTotalCreditLimitN
            // 
            this.popupContainerControlCom_txsTotalCreditLimitN.LabelLength = 118;
            this.popupContainerControlCom_txsTotalCreditLimitN.LabelText = "Total Credit Limit :";
            this.popupContainerControlCom_txsTotalCreditLimitN.Location = new System.Drawing.Point(9, 115);
            this.popupContainerControlCom_txsTotalCreditLimitN.Name = "popupContainerControlCom_txsTotalCreditLimitN";
            this.popupContainerControlCom_txsTotalCreditLimitN.Size = new System.Drawing.Size(500, 22);
            this.popupContainerControlCom_txsTotalCreditLimitN.TabIndex = 14;
            this.popupContainerControlCom_txsTotalCreditLimitN.Text = "Total Credit Limit :";
            // 
            // FrmAdd_Value_Column_Permission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 158);
            this.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.MaximizeBox = false;
            this.Name = "FrmAdd_Value_Column_Permission";
            this.Text = "Add New Data By DevGrid Column";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
