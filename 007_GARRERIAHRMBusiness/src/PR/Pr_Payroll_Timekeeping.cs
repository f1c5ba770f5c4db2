/*
 * Loads, creates and emails payroll timekeeping records for one table, whose name comes from the
 * lookup vmgtbmgtb.mgtbmgtb like every column and SQL fragment here. The public fields act as
 * filter state: set Timekeeping_Type_Id, Day_Start and Day_End, then call LoadData to refetch the
 * rows. AddNew stamps the same values onto new rows. The constructors run LoadData, unless asked
 * for an empty object, and then LoadFields. SendEmailStep builds an HTML template from a row and
 * hands it to a shared email sender.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Global;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.HRMBusiness.TempHtml;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Mail;

namespace GARRERIA.HRMBusiness.PR
{
    public class Pr_Payroll_Timekeeping : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Day_Start and Day_End filter by date only when neither holds default(DateTime), whose
        /// year is 1.
        /// </summary>
        public DateTime Day_Start;
        public DateTime Day_End;
        public string Job_Tran_Id = Dm_Job_Tran.PR_PAYROLL;
        /// <summary>
        /// Empty means no type clause is added to the query in LoadData.
        /// </summary>
        public string Timekeeping_Type_Id = string.Empty;

        public Pr_Payroll_Timekeeping(GARRERIAMain ftsmain) : base(ftsmain, vmgtbmgtb.mgtbmgtb[693047])
        {
            LoadData();
            LoadFields();
        }

        public Pr_Payroll_Timekeeping(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, vmgtbmgtb.mgtbmgtb[693047])
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// nodanhmuc goes to the base class, where it appears to set NoDanhmuc, which makes
        /// LoadOtherDm skip its lookup tables.
        /// </summary>
        public Pr_Payroll_Timekeeping(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, vmgtbmgtb.mgtbmgtb[693047], nodanhmuc)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            // Replaces any earlier list and registers eleven fields: four strings, two dates and
            // five Int32 values.
            FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, vmgtbmgtb.mgtbmgtb[7285], DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, vmgtbmgtb.mgtbmgtb[692612], DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, vmgtbmgtb.mgtbmgtb[79346], DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, vmgtbmgtb.mgtbmgtb[79365], DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, vmgtbmgtb.mgtbmgtb[7298], DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, vmgtbmgtb.mgtbmgtb[79309], DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, vmgtbmgtb.mgtbmgtb[84536], DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, vmgtbmgtb.mgtbmgtb[215673], DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, vmgtbmgtb.mgtbmgtb[84490], DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, vmgtbmgtb.mgtbmgtb[84612], DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, vmgtbmgtb.mgtbmgtb[84645], DbType.Int32, true));


            ExcludedFieldList = vmgtbmgtb.mgtbmgtb[2903520];
        }

        public override void LoadEmptyData()
        {
            // Only the table's structure and the lookup tables are needed for an empty load, so
            // this query takes no parameters and is followed by LoadOtherDm, which LoadData does
            // not call.
            var Sql = string.Concat(vmgtbmgtb.mgtbmgtb[37246], TableName, vmgtbmgtb.mgtbmgtb[3361707],
                TableName, vmgtbmgtb.mgtbmgtb[214181]);

            var command = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadData()
        {

            var Sql = string.Concat(vmgtbmgtb.mgtbmgtb[37246], TableName, vmgtbmgtb.mgtbmgtb[3361782], TableName,
                vmgtbmgtb.mgtbmgtb[3361922], TableName, vmgtbmgtb.mgtbmgtb[3362128]);
            // The type parameter is still added below when this clause is skipped, so the command
            // always carries both parameters.
            if (!string.IsNullOrEmpty(Timekeeping_Type_Id))
                Sql = string.Concat(Sql, vmgtbmgtb.mgtbmgtb[37289], TableName, vmgtbmgtb.mgtbmgtb[3362340]);

            // Both dates must be set. For example, if Day_Start is 2024-01-01 and Day_End is still
            // default with year 1, no date clause is added. The dates go into the SQL text through
            // Functions.ParseDate, not as parameters.
            if (Day_Start.Year != 1)
            {
                if (Day_End.Year != 1)
                    Sql = string.Concat(
                        Sql, vmgtbmgtb.mgtbmgtb[2921572], Functions.ParseDate(Day_Start), vmgtbmgtb.mgtbmgtb[2706136],
                        Functions.ParseDate(Day_End), vmgtbmgtb.mgtbmgtb[5021]);
            }

            // Clears the rows from an earlier call so the reload replaces them instead of adding
            // to them.
            if (DataTable != null)
                DataTable.Clear();

            var command = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
            // These parameters are named by the same lookup entries as the columns that AddNew
            // fills.
            GARRERIAMain.DbMain.AddInParameter(command, vmgtbmgtb.mgtbmgtb[7298], DbType.String, Job_Tran_Id);
            GARRERIAMain.DbMain.AddInParameter(command, vmgtbmgtb.mgtbmgtb[692612], DbType.String, Timekeeping_Type_Id);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded once per DataSet. The IndexOf check skips a table that
            // is already present, so repeated calls don't load it again.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(vmgtbmgtb.mgtbmgtb[85242]) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, vmgtbmgtb.mgtbmgtb[85242],
                        vmgtbmgtb.mgtbmgtb[5553], vmgtbmgtb.mgtbmgtb[273831]);

                if (DataSet.Tables.IndexOf(vmgtbmgtb.mgtbmgtb[2903481]) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, vmgtbmgtb.mgtbmgtb[2903481],
                        vmgtbmgtb.mgtbmgtb[5553], vmgtbmgtb.mgtbmgtb[273831]);

                if (DataSet.Tables.IndexOf(vmgtbmgtb.mgtbmgtb[105930]) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, vmgtbmgtb.mgtbmgtb[105930],
                        vmgtbmgtb.mgtbmgtb[5553], vmgtbmgtb.mgtbmgtb[3370111]);

            }
        }

        public override DataRow AddNew()
        {
            // Copies the current filter state into the new row, so it matches the set that
            // LoadData would return.
            var row = base.AddNew();

            row[vmgtbmgtb.mgtbmgtb[692612]] = Timekeeping_Type_Id;
            row[vmgtbmgtb.mgtbmgtb[79346]] = Day_Start;
            row[vmgtbmgtb.mgtbmgtb[79365]] = Day_End;
            row[vmgtbmgtb.mgtbmgtb[7298]] = Job_Tran_Id;
            return row;
        }

        public void SendEmailStep(DataRow Row,string TemplateId, string to,string cc ,string fileAttach = "")
        {

            Attachment attachment = null;
            // The first column registered in LoadFields identifies the record passed to the
            // template.
            string Tran_Id = Row[vmgtbmgtb.mgtbmgtb[7285]].ToString();
            DateTime TuNgay = default, DenNgay = default;
            TemplateHtm Temp;
            Temp = new TempHtml.Rpt_Email_Pr_Payroll_TimeKeeping(GARRERIAMain, Tran_Id, TuNgay, DenNgay);
     
            // An attachment is created only for a non-empty path; otherwise null is passed on to
            // the shared sender.
            if (!string.IsNullOrEmpty(fileAttach))
                attachment = new Attachment(fileAttach);
            Pr_Payroll_Step_Config_Employee.SendEmailStep(GARRERIAMain,Temp, TemplateId, to, cc, attachment);
            
        }
    }
}
