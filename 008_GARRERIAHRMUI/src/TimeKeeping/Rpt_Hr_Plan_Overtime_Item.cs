/*
 * Loads overtime plan item rows for a date range, plus the signed-in user's employee record, into
 * one DataSet, and supplies text values for the report's named parameters. Constructors store the
 * filters, then call InitializeComponent, LoadData, SetDataSource and SetParameter in that order.
 * GetPrarameterList gives the base class the parameter names. GetParameter maps each name to a
 * trimmed system variable, to today's date built from message text, or to the date in the first
 * loaded row. Any other name yields an empty string.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Resources;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class Rpt_Hr_Plan_Overtime_Item : GARRERIA.Base.Forms.TransactionOutput
    {
        private IContainer components = null;
        private string Pr_Organization_Id = string.Empty;
        private string Fr_Key = string.Empty;
        private bool Is_Admin = false;
        private DataSet _objectDataset;
        /// <summary>
        /// Both dates default to the current moment. The short constructor keeps these defaults, so
        /// it queries a range from today to today.
        /// </summary>
        private DateTime dayStart = DateTime.Now;
        private DateTime dayEnd = DateTime.Now;
        private bool Distinct = false;

        public Rpt_Hr_Plan_Overtime_Item()
        {
            InitializeComponent();
        }

        public Rpt_Hr_Plan_Overtime_Item(GARRERIAMain garreriaMain, string tablename, String filename,
            int numberblank, bool distinct,string fr_key, DateTime dayStart, 
            DateTime dayEnd, bool is_Admin, string Pr_Organization_Id) : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            _objectDataset = new DataSet();
            this.Distinct = distinct;
            this.Fr_Key = fr_key;
            this.dayStart = dayStart;
            this.dayEnd = dayEnd;
            this.Is_Admin = is_Admin;
            this.Pr_Organization_Id = Pr_Organization_Id;

            InitializeComponent();
            LoadData(null);
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// The key, organization id and admin flag keep their defaults here, so the non-distinct
        /// query takes the empty-key branch.
        /// </summary>
        public Rpt_Hr_Plan_Overtime_Item(GARRERIAMain garreriaMain, string tablename, String filename, int numberblank, bool distinct) : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            _objectDataset = new DataSet();
            this.Distinct = distinct;

            InitializeComponent();
            LoadData(null);
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Fills two tables in the same DataSet. The item table under tablename is built from the
        /// fields, and a table named hr_employee holds the current user's row.
        /// </summary>
        private void LoadData(DataSet data)
        {
            string sql = string.Empty;
            if (this.Distinct)
            {
                // In distinct mode the whole query text comes from StringTable. The same four
                // parameters are still added below.
                sql = StringTable.Get(783950);
            }
            else
            {
                // The LEFT JOINs keep every item in the range even when no employee, process,
                // class or equipment matches, and leave those columns null. Both date bounds are
                // inclusive.
                sql = "SELECT hr_plan_overtime_item.*, hr_employee.employee_id AS employee_name, hr_employee.employee_name as full_name, hr_class.class_code, hr_proc.proc_code, equipment_note" +
                   " FROM hr_plan_overtime_item LEFT JOIN" +
                   " hr_employee WITH (NOLOCK) ON hr_plan_overtime_item.employee_id = hr_employee.employee_id LEFT JOIN " +
                   " hr_proc WITH (NOLOCK) ON hr_plan_overtime_item.proc_code = hr_proc.proc_code LEFT JOIN" +
                   " hr_class ON hr_proc.class_id = hr_class.class_id LEFT JOIN" +
                   " hr_equipment WITH (NOLOCK) ON hr_proc.equipment_id = hr_equipment.equipment_id" +
                   " WHERE hr_plan_overtime_item.processing_date >= @FromDate AND hr_plan_overtime_item.processing_date <= @ToDate";

                // A non-empty key appends a condition with the key embedded between StringTable
                // pieces, with single quotes doubled. A null key is not equal to string.Empty, so
                // it also takes this branch, and ?. makes it add nothing between the pieces.
                if (Fr_Key != string.Empty) 
                {
                    sql = sql + StringTable.Get(792798) + Fr_Key?.Replace("'", "''") + StringTable.Get(6511);
                }
                else
                {
                    sql = sql + StringTable.Get(792837);
                }
            }

            DbCommand commandData = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(commandData, "@FromDate", DbType.Date, dayStart);
            GARRERIAMain.DbMain.AddInParameter(commandData, "@ToDate", DbType.Date, dayEnd);
            // The name of this parameter comes from StringTable. It carries Pr_Organization_Id
            // whichever query text was chosen.
            GARRERIAMain.DbMain.AddInParameter(commandData, StringTable.Get(3162), DbType.String, Pr_Organization_Id);

            GARRERIAMain.DbMain.LoadDataSet(commandData, this._objectDataset, tablename);
             
            //Load Dữ liệu Employee
            sql = "SELECT hr_employee.* FROM hr_employee WITH (NOLOCK)  WHERE hr_employee.employee_id = @EmployeeId";
            commandData = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // This query is bound to the signed-in user's id, not to the report filters. The
            // employee table therefore reflects the user, whatever rows the first query returned.
            GARRERIAMain.DbMain.AddInParameter(commandData, "@EmployeeId", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            // A separate table name keeps these rows apart from the report table that DataMember
            // points at.
            GARRERIAMain.DbMain.LoadDataSet(commandData, this._objectDataset, "hr_employee");
            
        }       

        public override void SetDataSource()
        {

            DataSource = _objectDataset;
            DataMember = tablename;
        }

        /// <summary>
        /// The base class calls this once per listed name. The comparisons run in order, and the
        /// first match returns. Several names read a system variable under a different key, and
        /// every value is trimmed.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            if (paraname == StringTable.Get(19123))
                return GARRERIAMain.SystemVars[StringTable.Get(19123)].ToString().Trim();
            if (paraname == StringTable.Get(19148))
                return GARRERIAMain.SystemVars[StringTable.Get(19399)].ToString().Trim();
            if (paraname == StringTable.Get(19179))
                return GARRERIAMain.SystemVars[StringTable.Get(19414)].ToString().Trim();
            if (paraname == StringTable.Get(19206))
                return GARRERIAMain.SystemVars[StringTable.Get(19439)].ToString().Trim();
            if (paraname == StringTable.Get(36343))
                return GARRERIAMain.SystemVars[StringTable.Get(36343)].ToString().Trim();
            if (paraname == StringTable.Get(36352))
                return GARRERIAMain.SystemVars[StringTable.Get(36352)].ToString().Trim();
            if (paraname == StringTable.Get(19275))
                return GARRERIAMain.SystemVars[StringTable.Get(19446)].ToString().Trim();

            if (paraname == StringTable.Get(19252))
            {
                // Joins eleven pieces: three labels from MsgManager, today's day, month and year,
                // and the same StringTable separator between each pair.
                string[] rptDates = new string[11];
                rptDates[0] = GARRERIAMain.MsgManager[StringTable.Get(19532)];
                rptDates[1] = StringTable.Get(4915);
                rptDates[2] = DateTime.Today.Day.ToString();
                rptDates[3] = StringTable.Get(4915);
                rptDates[4] = GARRERIAMain.MsgManager[StringTable.Get(19547)];
                rptDates[5] = StringTable.Get(4915);
                rptDates[6] = DateTime.Today.Month.ToString();
                rptDates[7] = StringTable.Get(4915);
                rptDates[8] = GARRERIAMain.MsgManager[StringTable.Get(19566)];
                rptDates[9] = StringTable.Get(4915);
                rptDates[10] = DateTime.Today.Year.ToString();
                return string.Concat(rptDates);
            }

            if (paraname == StringTable.Get(19322))
            {
                string[] ras = new string[5];
                // Needs at least one loaded row, with a parseable value in the StringTable-named
                // column. The value is parsed once for each part, so day 5 of month 3 gives 5, the
                // first separator, 3, the second separator, then the year.
                ras[0] = DateTime.Parse(this.DataTable.Rows[0][StringTable.Get(1271)].ToString()).Day.ToString();
                ras[1] = StringTable.Get(19583);
                ras[2] = DateTime.Parse(this.DataTable.Rows[0][StringTable.Get(1271)].ToString()).Month.ToString();
                ras[3] = StringTable.Get(19598);
                ras[4] = DateTime.Parse(this.DataTable.Rows[0][StringTable.Get(1271)].ToString()).Year.ToString();
                return string.Concat(ras);
            }

            return String.Empty;
        }

        /// <summary>
        /// Ten names in the order they are added. A listed name with no branch in GetParameter,
        /// such as the eighth, receives an empty string.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameterNames = new ArrayList();
            parameterNames.Add(StringTable.Get(19123));
            parameterNames.Add(StringTable.Get(19148));
            parameterNames.Add(StringTable.Get(36343));
            parameterNames.Add(StringTable.Get(36352));
            parameterNames.Add(StringTable.Get(19179));
            parameterNames.Add(StringTable.Get(19206));
            parameterNames.Add(StringTable.Get(19275));
            parameterNames.Add(StringTable.Get(19229));
            parameterNames.Add(StringTable.Get(19252));
            parameterNames.Add(StringTable.Get(19322));

            return parameterNames;
        }

        #region Auto Gen
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent runs in every constructor, so components is set by the time
            // Dispose runs. The base class is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion
    }
}
