/*
 * An unbound-column expression editor form that plugs in its own logic object.
 * CreateExpressionEditorLogic builds a MyLogic and keeps it in mMyLogic, so callers can read its
 * is_err flag. MyLogic adds a "Custom Functions" entry to the input type list and help entries for
 * custom functions to the parameters table. is_err turns true when ShowError runs and is reset
 * after base validation returns. ResetMemoText reloads the memo from the bound grid column's
 * UnboundExpression.
 */
using DevExpress.Data.ExpressionEditor;
using DevExpress.XtraEditors.Design;
using System.ComponentModel.Design;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARRERIA.Base.Controls
{
    public class MyUnboundColumnExpressionEditorForm : UnboundColumnExpressionEditorForm
    {
        public MyLogic mMyLogic;

        public MyUnboundColumnExpressionEditorForm(object contextInstance, IDesignerHost designerHost) 
            : base(contextInstance, designerHost)
        {   
        }

        /// <summary>
        /// The as cast gives null when the context is not a GridColumn, so the memo is cleared
        /// instead of an exception being thrown.
        /// </summary>
        private string GetGridColumnExpression() {
            var col = this.ContextInstance as GridColumn;
           
            if (col != null) {
                return col.UnboundExpression;
            }
            else {
                return string.Empty;
            }
        }

        public void ResetMemoText()
        {
            this.ExpressionMemoEdit.Text = this.GetGridColumnExpression();
        }

        protected override ExpressionEditorLogic CreateExpressionEditorLogic()
        {   
            // The logic is kept in a field so that its error flag stays reachable after the form
            // creates it. A context that is not an IDataColumnInfo is passed as null.
            mMyLogic = new MyLogic(this, this.ContextInstance as DevExpress.Data.IDataColumnInfo);
            return mMyLogic;
        }
    }

    public class MyLogic : ExpressionEditorLogicEx
    {
        /// <summary>
        /// Holds a boxed bool, so readers must unbox or compare it as an object.
        /// </summary>
        public object is_err;

        public MyLogic(IExpressionEditor editor, DevExpress.Data.IDataColumnInfo columnInfo) : base(editor, columnInfo)
        {
            is_err = false;
        }

        protected override object[] GetListOfInputTypesObjects()
        { 
            object[] listOfInputTypesObjects = base.GetListOfInputTypesObjects();
            // The array is grown by one and the base items are copied unchanged. For example,
            // three base items go to indexes 0 to 2, and "Custom Functions" lands at index 3.
            object[] listOfInputTypesObjects1 = new object[listOfInputTypesObjects.Length + 1];
            listOfInputTypesObjects.CopyTo(listOfInputTypesObjects1, 0);
            listOfInputTypesObjects1[listOfInputTypesObjects.Length] = "Custom Functions";
            return listOfInputTypesObjects1;
        }

        protected override void FillFieldsTable(Dictionary<string, string> itemsTable)
        {
            base.FillFieldsTable(itemsTable);
        }

        protected override void FillParametersTable(Dictionary<string, string> itemsTable)
        {
            // Dictionary.Add throws ArgumentException if the base already filled a key of the same
            // name. Each description joins alternating heading and value lines with line breaks.
            base.FillParametersTable(itemsTable);

            // Added Custom Function
            
            itemsTable.Add("NumberToLetterTH", string.Join(Environment.NewLine,
                "NAME",
                "NumberToLetterTH",
                "SYNTAX",
                "NumberToLetterTH(<value>)",
                "Example",
                "NumberToLetterTH(123.00)"
            ));

            itemsTable.Add("NumberToLetterTH_TH", string.Join(Environment.NewLine,
            "ชื่อ",
            "NumberToLetterTH",
            "ไวยากรณ์",
            "NumberToLetterTH(<value>)",
            "ตัวอย่าง",
            "NumberToLetterTH(123.00)"));

            // Round takes a format string as its second argument, such as 'NUMBER:0' or
            // 'CURRENCY:0'.
            itemsTable.Add("Round", string.Join(Environment.NewLine,
           "ชื่อ",
           "Round",
           "ความหมาย",
           "ใส่รูปแบบให้กับตัวเลข",
           "ไวยากรณ์",
           "Round(<value>, <string>)",
           "ตัวอย่าง",
           "Round(1000, 'NUMBER:0')",
           "ตัวอย่าง",
           "Round(1000, 'CURRENCY:0')"));
        }

        protected override string GetExpressionMemoEditText()
        {
            return base.GetExpressionMemoEditText();
        }

        protected override void ValidateExpressionEx(string expression)
        {
            base.ValidateExpressionEx(expression);
            // The flag is cleared only when base validation returns. If it throws, is_err keeps
            // its earlier value.
            is_err = false;
        }

        protected override void ShowError(Exception exception)
        {
            // The flag is set before the base shows the error, so it is already true while the
            // error is displayed.
            is_err = true;
            base.ShowError(exception);
        }

    }

    public class FunctionRound
    {
    }
}
