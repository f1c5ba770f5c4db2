using Microsoft.Office.Interop.Word;

namespace GARRERIA.AccUI.Ledger
{
    public partial class FillDataToTable
    {
        /// <summary>
        /// Writes the value into the text form field name of the document (Word names them Text1,
        /// Text2 ...).
        /// </summary>
        public void FillDataToTextBox(string name, string value)
        {
            object key = name;
            this.documment.FormFields.get_Item(ref key).Result = value;
        }
    }
}
