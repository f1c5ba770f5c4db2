using System.Collections.Generic;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Prints
{
    /// <summary>
    /// Asks which element of the issued invoices' XML to repair and with what (FrmSale_Prints_Listing
    /// FixXmlErr): the element name (the ones FixXmlErr handles), the value, whether the value is
    /// written as given, and the detail line number (from 1) for line elements.
    /// </summary>
    public class FrmFixXMLErr : AccDialog
    {
        private static readonly string[] Names = { "VATTRANDATE","STRINGVATTRANDATE","STRINGVATTRANDATE2","TOTALAMOUNTWITHOUTVATORIG","TOTALAMOUNTWITHVATORIG","STRINGTOTALAMOUNTORIG","SIGNDATE","STRINGSIGNDATE","ITEM","LISTORDER","VATTRANNO","ISDELETE","ISREPLACE","COMMENTREP","USERNAME","ISCONVERT","CONVERTDATE","CONVERTNAME","VATTAXAMOUNT","TOTALAMOUNT" };

        public GARRERIAComboCom cboName;
        public GARRERIATextCom txtValue;
        public GARRERIACheckCom chkIs_Value;
        public GARRERIANumericCom txtNumber;

        public FrmFixXMLErr()
        {
        }

        public FrmFixXMLErr(GARRERIAMain ftsmain)
            : base(ftsmain, DialogResult.Yes)
        {
            Name = "FrmFixXMLErr";
            List<ItemCombobox> items = new List<ItemCombobox>();
            foreach (string name in Names)
            {
                items.Add(new ItemCombobox(name, name));
            }
            cboName = AddRow(new GARRERIAComboCom(), "cboName", 0);
            cboName.Set(items);
            txtValue = AddRow(new GARRERIATextCom(), "txtValue", 0);
            txtValue.Textbox.EditValue = string.Empty;
            chkIs_Value = AddRow(new GARRERIACheckCom(), "chkIs_Value", 0);
            chkIs_Value.CheckBox.EditValue = false;
            txtNumber = AddRow(new GARRERIANumericCom(), "txtNumber", 0);
            txtNumber.SetDecimalPlace(0);
            txtNumber.NumericTextBox.EditValue = 0;
            LoadLayout();
        }

        protected override bool Accept()
        {
            return cboName.ComboBox.EditValue != null;
        }
    }
}
