/*
 * Prepares a GARRERIAReport and reduces its DataSet to the table named by Template_Table_Tmp. Both
 * methods call ClearReport, CheckInput, CalculateReport and Prepare in that order. They then
 * require the template table, upper-case its column names, trim names, and rebuild the DataSet if
 * that table is not first.
 */
using System;
using System.Data;
using DevExpress.XtraReports.UI;

namespace GARRERIA.ReportBase
{
    public class ReportWebManager
    {
        private GARRERIAReport _rpt;
        private GARRERIA.Base.Systems.GARRERIAMain _ftsmain;
        System.Data.DataTable _dtTable;


        public ReportWebManager(GARRERIAReport rpt, GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            _rpt = rpt;
            _ftsmain = ftsmain;
        }

        /// <summary>
        /// Runs UpdateReport first, then the same sequence as GetReport, leaving the result in the
        /// report's DataSet.
        /// </summary>
        public virtual void RunReport()
        {
            _rpt.UpdateReport();
            _rpt.ClearReport();
            _rpt.CheckInput();
            _rpt.CalculateReport();
            _rpt.Prepare();
            // A missing template table after Prepare raises a GARRERIAException before any
            // renaming.
            if (_rpt.DataSet.Tables[_rpt.Template_Table_Tmp] == null)
            {
                throw new GARRERIA.Base.Systems.GARRERIAException(GARRERIA.Base.Globals.GetMessage(51565));
            }
            System.Data.DataTable dt = _rpt.DataSet.Tables[_rpt.Template_Table_Tmp];
            foreach (DataColumn c in dt.Columns)
            {
                c.ColumnName = c.ColumnName.ToUpper();
            }
            dt.TableName = dt.TableName.Trim();
            // Trimmed together with dt.TableName so the later lookups match: a name " T " would
            // otherwise differ from the table's new name "T".
            _rpt.Template_Table_Tmp = _rpt.Template_Table_Tmp.Trim();
            GARRERIA.Base.Utilities.Functions.ClearDataSetExceptTable(_rpt.DataSet, _rpt.Template_Table_Tmp);

            // If the table sits at, say, index 2, it is copied into a fresh DataSet where it is
            // alone at index 0, and AcceptChanges then marks its rows unchanged.
            if (_rpt.DataSet.Tables.IndexOf(_rpt.Template_Table_Tmp) != 0)
            {
                DataTable tmpdt = _rpt.DataSet.Tables[_rpt.Template_Table_Tmp].Copy();
                _rpt.DataSet = new DataSet();
                _rpt.DataSet.Tables.Add(tmpdt);
                _rpt.DataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Skips UpdateReport, unlike RunReport, and returns the same report instance it changed.
        /// </summary>
        public GARRERIAReport GetReport()
        {
            _rpt.ClearReport();
            _rpt.CheckInput();
            _rpt.CalculateReport();
            _rpt.Prepare();
            if (_rpt.DataSet.Tables[_rpt.Template_Table_Tmp] == null)
            {
                throw new GARRERIA.Base.Systems.GARRERIAException(GARRERIA.Base.Globals.GetMessage(51565));
            }
            System.Data.DataTable dt = _rpt.DataSet.Tables[_rpt.Template_Table_Tmp];
            foreach (DataColumn c in dt.Columns)
            {
                c.ColumnName = c.ColumnName.ToUpper();
            }
            dt.TableName = dt.TableName.Trim();
            _rpt.Template_Table_Tmp = _rpt.Template_Table_Tmp.Trim();
            GARRERIA.Base.Utilities.Functions.ClearDataSetExceptTable(_rpt.DataSet, _rpt.Template_Table_Tmp);

            if (_rpt.DataSet.Tables.IndexOf(_rpt.Template_Table_Tmp) != 0)
            {
                DataTable tmpdt = _rpt.DataSet.Tables[_rpt.Template_Table_Tmp].Copy();
                _rpt.DataSet = new DataSet();
                _rpt.DataSet.Tables.Add(tmpdt);
                _rpt.DataSet.AcceptChanges();
            }
            return _rpt;
        }
    }
}
