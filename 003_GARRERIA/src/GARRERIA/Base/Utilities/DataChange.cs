/*
 * Holds one recorded change to tabular data as plain settable properties: an action label, the row
 * number and column name it touched, and the values before and after as text.
 */
using System;

namespace GARRERIA.Base.Utilities
{
    public class DataChange
    {
        public DataChange()
        { }
        private string _Action;
        private int _RowNumber;
        private string _ColumnName;
        private string _DataBefore;
        private string _DataAfter;

        /// <summary>
        /// These labels are meant for Action, but that property is a plain string, so nothing
        /// limits it to these three values.
        /// </summary>
        public const string Added = "ADDED";
        public const string Modify = "MODIFY";
        public const string Deleted = "DELETED";
        public string Action
        {
            get { return _Action; }
            set { _Action = value; }
        }

        public int RowNumber
        {
            get { return _RowNumber; }
            set { _RowNumber = value; }
        }
        public string ColumnName
        {
            get { return _ColumnName; }
            set { _ColumnName = value; }
        }
        public string DataBefore
        {
            get { return _DataBefore; }
            set { _DataBefore = value; }
        }
        public string DataAfter
        {
            get { return _DataAfter; }
            set { _DataAfter = value; }
        }
    }
}
