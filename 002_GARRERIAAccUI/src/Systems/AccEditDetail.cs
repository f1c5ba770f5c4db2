using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI
{
    /// <summary>
    /// Edits one record of a list screen (the *_EditDetail forms of the ledger, costing and
    /// contract lists): a text, number, date or check box for each field of the business object
    /// (labelled with the field's display name), bound to its row. The derived form creates the
    /// object in LoadData.
    /// </summary>
    public abstract class AccEditDetail : FrmDataEditDetail
    {
        protected AccEditDetail()
        {
        }

        protected AccEditDetail(GARRERIAMain ftsmain, GARRERIAForm frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
        }

        /// <summary>
        /// Builds and binds the controls, then opens the record; the derived constructor calls it
        /// once its own values are set.
        /// </summary>
        protected void OpenRecord()
        {
            if (DataObject == null)
            {
                LoadData();
            }
            BinControls();
            LoadLayout();
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }

        public override void BinControls()
        {
            int top = 30;
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            string table = DataObject.TableName;
            foreach (FieldInfo field in DataObject.FieldCollection)
            {
                if (field.IsPrkey || field.FieldName == "FR_KEY" || !field.IsBound)
                {
                    continue;
                }
                Control control;
                switch (field.FieldType)
                {
                    case DbType.Date:
                    case DbType.DateTime:
                        GARRERIADateCom date = new GARRERIADateCom();
                        date.LabelText = field.DisplayName;
                        date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, table + "." + field.FieldName);
                        control = date;
                        break;
                    case DbType.Currency:
                    case DbType.Decimal:
                    case DbType.Double:
                    case DbType.Int16:
                    case DbType.Int32:
                    case DbType.Int64:
                        GARRERIANumericCom number = new GARRERIANumericCom();
                        number.LabelText = field.DisplayName;
                        number.SetDecimalPlace(field.FieldType == DbType.Int16 || field.FieldType == DbType.Int32 || field.FieldType == DbType.Int64 ? 0 : decimalAmount);
                        number.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, table + "." + field.FieldName);
                        control = number;
                        break;
                    case DbType.Boolean:
                        GARRERIACheckCom check = new GARRERIACheckCom();
                        check.LabelText = field.DisplayName;
                        check.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, table + "." + field.FieldName);
                        control = check;
                        break;
                    default:
                        GARRERIATextCom text = new GARRERIATextCom();
                        text.LabelText = field.DisplayName;
                        text.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, table + "." + field.FieldName);
                        text.SetTextLength(field);
                        control = text;
                        break;
                }
                control.Name = "txt" + field.FieldName;
                control.Location = new System.Drawing.Point(10, top);
                control.Size = new System.Drawing.Size(420, 20);
                palMain.Controls.Add(control);
                top += 24;
            }
            ClientSize = new System.Drawing.Size(450, top + 10);
        }
    }
}
