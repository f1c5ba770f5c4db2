// Stand-in for DevExpress design-time helpers GARRERIA uses at run time (expression editor form,
// wizard page, DXTreeView, filter criteria) on System.Windows.Forms, with only the members GARRERIA
// calls. Written from GARRERIA's call sites; not DevExpress code.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.ExpressionEditor;

namespace DevExpress.Data.ExpressionEditor
{
    /// <summary>An expression editor window, as seen by its logic.</summary>
    public interface IExpressionEditor
    {
        string Expression { get; set; }
        void ShowError(string text);
    }

    /// <summary>Validates and describes expressions for an expression editor.</summary>
    public class ExpressionEditorLogic
    {
        public ExpressionEditorLogic(IExpressionEditor editor, IDataColumnInfo columnInfo) { Editor = editor; ColumnInfo = columnInfo; }
        protected IExpressionEditor Editor { get; private set; }
        protected IDataColumnInfo ColumnInfo { get; private set; }

        /// <summary>Checks the expression; false (after showing the error) when it does not parse.</summary>
        public bool Validate(string expression)
        {
            try { ValidateExpressionEx(expression); return true; }
            catch (Exception ex) { ShowError(ex); return false; }
        }

        /// <summary>Throws when brackets, parentheses or quotes of the expression are unbalanced.</summary>
        protected virtual void ValidateExpressionEx(string expression)
        {
            int round = 0, square = 0;
            bool quoted = false;
            foreach (char c in expression ?? string.Empty)
            {
                if (c == '\'') quoted = !quoted;
                if (quoted) continue;
                if (c == '(') round++; else if (c == ')') round--;
                else if (c == '[') square++; else if (c == ']') square--;
                if (round < 0 || square < 0) break;
            }
            if (quoted || round != 0 || square != 0) throw new FormatException("Syntax error in expression: unbalanced brackets or quotes.");
        }
        protected virtual void ShowError(Exception exception) { Editor?.ShowError(exception.Message); }
        protected virtual string GetExpressionMemoEditText() { return Editor == null ? string.Empty : Editor.Expression; }
        protected virtual object[] GetListOfInputTypesObjects() { return new object[] { "Fields", "Constants", "Operators", "Functions" }; }
        protected virtual void FillFieldsTable(Dictionary<string, string> itemsTable) { }
        protected virtual void FillParametersTable(Dictionary<string, string> itemsTable) { }

        /// <summary>Categories and their items as the editor lists them.</summary>
        public object[] GetInputTypes() { return GetListOfInputTypesObjects(); }
        public Dictionary<string, string> GetFields() { var d = new Dictionary<string, string>(); FillFieldsTable(d); return d; }
        public Dictionary<string, string> GetParameters() { var d = new Dictionary<string, string>(); FillParametersTable(d); return d; }
        public string GetMemoText() { return GetExpressionMemoEditText(); }
    }
}

namespace DevExpress.XtraEditors.Design
{
    public class ExpressionEditorLogicEx : ExpressionEditorLogic
    {
        public ExpressionEditorLogicEx(IExpressionEditor editor, Data.IDataColumnInfo columnInfo) : base(editor, columnInfo) { }
    }

    /// <summary>Window to edit an expression: a memo, the function list, OK and Cancel.</summary>
    public class ExpressionEditorForm : XtraForm, IExpressionEditor
    {
        readonly ListBox functions;
        ExpressionEditorLogic logic;

        public ExpressionEditorForm(object contextInstance, IDesignerHost designerHost)
        {
            ContextInstance = contextInstance;
            Text = "Expression Editor";
            ClientSize = new Size(520, 340);
            StartPosition = FormStartPosition.CenterParent;
            ExpressionMemoEdit = new MemoEdit { Dock = DockStyle.Fill };
            functions = new ListBox { Dock = DockStyle.Right, Width = 160 };
            functions.DoubleClick += (s, e) => { if (functions.SelectedItem != null) ExpressionMemoEdit.MaskBox.SelectedText = Convert.ToString(functions.SelectedItem); };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new SimpleButton { Text = "OK" };
            ok.Click += (s, e) => { if (Logic.Validate(Expression)) { DialogResult = DialogResult.OK; Close(); } };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(ExpressionMemoEdit);
            Controls.Add(functions);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public object ContextInstance { get; private set; }
        public MemoEdit ExpressionMemoEdit { get; private set; }
        public string Expression { get { return ExpressionMemoEdit.Text; } set { ExpressionMemoEdit.Text = value ?? string.Empty; } }
        public void ShowError(string text) { MessageBox.Show(this, text, Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }

        protected ExpressionEditorLogic Logic { get { return logic ?? (logic = CreateExpressionEditorLogic()); } }
        protected virtual ExpressionEditorLogic CreateExpressionEditorLogic() { return new ExpressionEditorLogicEx(this, ContextInstance as Data.IDataColumnInfo); }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            functions.Items.Clear();
            foreach (var k in Logic.GetParameters().Keys) functions.Items.Add(k);
            foreach (var k in Logic.GetFields().Keys) functions.Items.Add(k);
            string memo = Logic.GetMemoText();
            if (string.IsNullOrEmpty(Expression) && !string.IsNullOrEmpty(memo)) Expression = memo;
        }
    }

    /// <summary>Expression editor for a grid column's UnboundExpression.</summary>
    public class UnboundColumnExpressionEditorForm : ExpressionEditorForm
    {
        public UnboundColumnExpressionEditorForm(object contextInstance, IDesignerHost designerHost) : base(contextInstance, designerHost)
        {
            var col = contextInstance as XtraGrid.Columns.GridColumn;
            if (col != null) Expression = col.UnboundExpression;
        }
    }
}

namespace DevExpress.Data.Filtering
{
    /// <summary>Filter criteria "[property] = value".</summary>
    public class CriteriaOperator
    {
        public static CriteriaOperator Parse(string text) { return new CriteriaOperator { Text = text }; }
        protected string Text { get; set; }
        public override string ToString() { return Text; }
        public static string ToString(CriteriaOperator op) { return op == null ? string.Empty : op.ToString(); }
    }

    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator(string propertyName, object value)
        {
            string v = value == null || value is DBNull ? "NULL" : value is string || value is DateTime || value is Guid ? "'" + Convert.ToString(value).Replace("'", "''") + "'" : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            Text = value == null || value is DBNull ? "[" + propertyName + "] IS NULL" : "[" + propertyName + "] = " + v;
        }
    }
}

namespace DevExpress.Utils
{
    /// <summary>A page of a wizard.</summary>
    public class WizardPage : UserControl
    {
        public WizardPage() { }

        // A page declares its own OnSetActive/OnKillActive/OnWizardBack/OnWizardNext/OnWizardFinish;
        // called through a WizardPage reference, these hand over to the page's own method.
        public bool OnSetActive() { return Call("OnSetActive", true); }
        public bool OnKillActive() { return Call("OnKillActive", true); }
        public string OnWizardBack() { return Call("OnWizardBack", string.Empty); }
        public string OnWizardNext() { return Call("OnWizardNext", string.Empty); }
        public bool OnWizardFinish() { return Call("OnWizardFinish", true); }

        T Call<T>(string name, T fallback)
        {
            for (Type t = GetType(); t != null && t != typeof(WizardPage); t = t.BaseType)
            {
                var m = t.GetMethod(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m == null || !typeof(T).IsAssignableFrom(m.ReturnType)) continue;
                try { return (T)m.Invoke(this, null); }
                catch (System.Reflection.TargetInvocationException ex) when (ex.InnerException != null) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); throw; }
            }
            return fallback;
        }
    }
}

namespace DevExpress.Utils.Design
{
    public enum DXTreeSelectionMode { SelectNone = 0, SelectOne, SelectByRectangle, MultiSelect }

    /// <summary>Tree view with the designer's extra settings.</summary>
    public class DXTreeView : TreeView
    {
        public DXTreeSelectionMode SelectionMode { get; set; }
        public bool AllowDrag { get; set; }
        public int DefaultExpandCollapseButtonOffset { get; set; }
    }
}
