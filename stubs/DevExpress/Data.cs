// Stand-in for DevExpress.Data on System.Windows.Forms, with only the members GARRERIA calls.
// Written from GARRERIA's call sites; not DevExpress code.
using System;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None = 0, Ascending = 1, Descending = 2 }
    public enum SummaryItemType { Sum = 0, Min = 1, Max = 2, Count = 3, Average = 4, Custom = 5, None = 6 }
    public enum UnboundColumnType { Bound = 0, Integer = 1, Decimal = 2, DateTime = 3, String = 4, Boolean = 5, Object = 6 }
    public enum CustomSummaryProcess { Start = 0, Calculate = 1, Finalize = 2 }

    public class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs() { }
        public CustomSummaryEventArgs(int rowHandle, object fieldValue, object item, CustomSummaryProcess process, bool isTotal)
        { RowHandle = rowHandle; FieldValue = fieldValue; Item = item; SummaryProcess = process; IsTotalSummary = isTotal; }
        public int RowHandle { get; set; }
        public object FieldValue { get; set; }
        public object Item { get; set; }
        public CustomSummaryProcess SummaryProcess { get; set; }
        public bool IsTotalSummary { get; set; }
        public bool IsGroupSummary { get { return !IsTotalSummary; } }
        public object TotalValue { get; set; }
        public bool TotalValueReady { get; set; }
        public int GroupRowHandle { get; set; }
        public int GroupLevel { get; set; }
    }
    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);

    /// <summary>A column seen by an expression editor.</summary>
    public interface IDataColumnInfo
    {
        string Caption { get; }
        string FieldName { get; }
        string UnboundExpression { get; }
        Type FieldType { get; }
        string Name { get; }
    }
}
