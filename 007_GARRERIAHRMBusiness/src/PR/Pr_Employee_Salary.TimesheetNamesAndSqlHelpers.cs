// Members of Pr_Employee_Salary that its pieces use and none of them declares: state, the names of
// the tables and columns its statements read (each holds its own name, like the Em* names of
// Pr_Employee_Salary.Fields.cs), and the one-argument GetDecimalPlaces the pieces call.
using System;
using System.Collections;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary
    {
        /// <summary>The expression columns still to resolve, by key.</summary>
        private SortedList sortedListTemp;

        /// <summary>The locked period that Pr_Sa_Lock.Get_Period_Timesheet fills.</summary>
        private DateTime dayStart;
        private DateTime dayEnd;

        private const string EmACID = "EmACID";
        private const string EmCa = "EmCa";
        private const string EmCheckTime = "EmCheckTime";
        private const string EmHour_QD = "EmHour_QD";
        private const string EmShiftId = "EmShiftId";
        private const string EmWorkday = "EmWorkday";
        private const string EmTimeSheetTableName = "EmTimeSheetTableName";
        private const string PrEmployeeTimesheetTableName = "PrEmployeeTimesheetTableName";
        private const string Pr_EmployeeDay = "Pr_EmployeeDay";
        /// <summary>Text the statement puts after the timesheet table's name: none is in the tree.</summary>
        private const string PrEmployeeTimesheet = "";

        /// <summary>The list of fields left out of saving (ExcludedFieldList), as the pieces name it.</summary>
        private string _ExcludedFieldList
        {
            get { return ExcludedFieldList; }
            set { ExcludedFieldList = value; }
        }

        /// <summary>Decimal places of a column as the data (not the grid) shows it.</summary>
        public short GetDecimalPlaces(string name_columns)
        {
            return GetDecimalPlaces(name_columns, false);
        }
    }

    /// <summary>The SQL helpers that Pr_Employee_Salary and Pr_Payroll_Step_Config call as StringUtil.X.</summary>
    internal static class StringUtil
    {
        /// <summary>A flag as SQL writes it: 1 or 0.</summary>
        internal static string BoolToSQLBool(int flag)
        {
            return flag != 0 ? "1" : "0";
        }

        /// <summary>" AND " and the condition, to follow a WHERE clause.</summary>
        internal static string SqlAnd(string condition)
        {
            return string.Concat(" AND ", condition);
        }
    }

    /// <summary>Helper.StateValue.DefineNulldecimal(ref value): a decimal left unset is already zero,
    /// so the value stays as it is.</summary>
    internal static class Helper
    {
        internal static class StateValue
        {
            internal static void DefineNulldecimal(ref decimal value)
            {
            }
        }
    }
}
