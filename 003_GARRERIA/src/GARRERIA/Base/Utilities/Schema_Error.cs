/*
 * Describes one problem found when checking tabular data against a schema: the table, column, data
 * type and row number involved, plus an error kind, with the constants supplying the error kind
 * labels.
 */
namespace GARRERIA.Base.Utilities
{
    public class Schema_Error
    {
        public Schema_Error()
        { }
        private string _Table;
        private string _ColumnName;
        private string _DataType;
        private string _ErrorType;
        private int _RowNumber;
        /// <summary>
        /// ErrorType is a plain string, so these labels are only a convention and any other text
        /// can be stored in it.
        /// </summary>
        public const string ErrorWrongDataType = "WRONG_DATA_TYPE";
        public const string ErrorOverFlow = "DATA_OVERFLOW";//ขนาดความยาวเกินของ Field
        public const string ErrorWrongFormat = "DATA_WRONG_FORMAT";
        public const string ErrorNotExistColumn = "COLUMN_NOT_EXIST";
        public const string ErrorNotNull = "COLUMN_NOT_ALLOW_NULL";
        public const string ErrorPrimaryKeyDuplicate = "DUPLICATE_PRIMARY_KEY";
        public string Table
        {
            get { return _Table; }
            set { _Table = value; }
        }
        public string ColumnName
        {
            get { return _ColumnName; }
            set { _ColumnName = value; }
        }
        public string DataType
        {
            get { return _DataType; }
            set { _DataType = value; }
        }
        public string ErrorType
        {
            get { return _ErrorType; }
            set { _ErrorType = value; }
        }
        public int RowNumber
        {
            get { return _RowNumber; }
            set { _RowNumber = value; }
        }
    }
}
