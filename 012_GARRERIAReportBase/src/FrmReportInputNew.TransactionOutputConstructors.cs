/*
 * Sets up a report-input form around a TransactionOutput and a report id, and builds the tables
 * and field descriptions its grids use. Both constructors follow the same fixed order: reset the
 * filter and state fields, build the designer controls, read an access flag, then run
 * LoadParameters, LoadReportPeriods, InitDataTables, InitFieldInfos, the grid binding and loading
 * steps, the filter list and combo, and LoadLayout. Once that is done, flags on currentReport
 * decide which filter, formula, period and time controls are shown. The form is then attached to
 * the application's main window as an MDI child.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using Support;
using BoolUnboxer = Support.BoolUnboxer;

namespace GARRERIA.ReportBase
{
    public partial class FrmReportInputNew : FrmBaseForm
    {
        /// <summary>
        /// Takes no preset transaction object, file date or customize file name, so those fields
        /// keep the defaults assigned just below.
        /// </summary>
        public FrmReportInputNew(GARRERIAMain garreriaMain, string reportid, TransactionOutput report) : base(garreriaMain)
        {
            reportId = string.Empty;
            FilterStringTables = new Hashtable();
            FilterStringAutoSP = new Hashtable();
            ExcludedFilterStringTables = string.Empty;
            mDateFile = DateTime.Today;
            mFileReportCustomize = string.Empty;
            Type_Period = string.Empty;
            InitializeComponent();
            transactionOutput = report;
            reportId = reportid;
            // If reading or unboxing the system variable throws, the exception is swallowed and
            // canAccess keeps the value it already had, so construction carries on.
            try
            {
                canAccess = BoolUnboxer.Unbox(base.GARRERIAMain.SystemVars.GetSystemVar(StringPool.ReadPooledString(39621)));
            }
            catch
            {
            }
            LoadParameters();
            // The initialized flag is set before LoadReportPeriods and the grid steps run, so they
            // see the stored value rather than the field default.
            initialized = EmbeddedData.ReadInt(21024) != 0;
            LoadReportPeriods();
            // Each form instance gets its own DataSet, created before the tables, field list and
            // grid steps that follow.
            dataSet = new DataSet();
            // InitDataTables and InitFieldInfos run before BindGrids, ConfigureGridColumns and
            // LoadGridRows, so the tables and field list they assign are already set when those
            // steps start.
            InitDataTables();
            InitFieldInfos();
            BindGrids();
            ConfigureGridColumns();
            LoadGridRows();
            LoadFilterList();
            FillFilterCombo();
            base.LoadLayout();
            // In this constructor a null currentReport skips every step below, leaving the title
            // and control visibility as the designer set them.
            if (currentReport != null)
            {
                Text = currentReport.Report_Name;
                // A system variable picks the filter checkbox visibility, but the Formula branch
                // below assigns checkFilter.Visible again, so for formula reports its value wins.
                if (BoolUnboxer.Unbox(base.GARRERIAMain.SystemVars.GetSystemVar(StringPool.ReadPooledString(39666))))
                {
                    checkFilter.Visible = EmbeddedData.ReadInt(21028) != 0;
                }
                else
                {
                    checkFilter.Visible = EmbeddedData.ReadInt(21032) != 0;
                }
                if (currentReport.Formula)
                {
                    btnFormula.Visible = EmbeddedData.ReadInt(21036) != 0;
                    checkFilter.Visible = EmbeddedData.ReadInt(21040) != 0;
                }
                else
                {
                    btnFormula.Visible = EmbeddedData.ReadInt(21044) != 0;
                }
                if (currentReport.ShowReportPeriod)
                {
                    periodCombo.Visible = EmbeddedData.ReadInt(21048) != 0;
                    dateFrom.Visible = EmbeddedData.ReadInt(21052) != 0;
                }
                else
                {
                    periodCombo.Visible = EmbeddedData.ReadInt(21056) != 0;
                    dateFrom.Visible = EmbeddedData.ReadInt(21060) != 0;
                }
                // When hours are shown, the period group and the form both grow by stored amounts
                // so the two time editors fit.
                if (currentReport.Show_Hour)
                {
                    startTime.Visible = EmbeddedData.ReadInt(21064) != 0;
                    endTime.Visible = EmbeddedData.ReadInt(21068) != 0;
                    startTime.Hour.EditValue = EmbeddedData.ReadInt(21072);
                    startTime.Minute.EditValue = EmbeddedData.ReadInt(21076);
                    endTime.Hour.EditValue = EmbeddedData.ReadInt(21080);
                    endTime.Minute.EditValue = EmbeddedData.ReadInt(21084);
                    groupPeriod.Height += EmbeddedData.ReadInt(21088);
                    Height += EmbeddedData.ReadInt(21092);
                }
                else
                {
                    // The hour and minute editors still get values when hidden, so later code
                    // reading them never finds them unset.
                    startTime.Hour.EditValue = EmbeddedData.ReadInt(21096);
                    startTime.Minute.EditValue = EmbeddedData.ReadInt(21100);
                    endTime.Hour.EditValue = EmbeddedData.ReadInt(21104);
                    endTime.Minute.EditValue = EmbeddedData.ReadInt(21108);
                    startTime.Visible = EmbeddedData.ReadInt(21112) != 0;
                    endTime.Visible = EmbeddedData.ReadInt(21116) != 0;
                }
            }
            // The MDI parent is assigned last, after the title and control layout are final.
            MdiParent = GARRERIAMainForm.ApplicationMainWindow;
        }

        /// <summary>
        /// Same setup as the first constructor, but it also takes a transaction object, a file date
        /// and a customize file name, and it gives a title when no current report is found.
        /// </summary>
        public FrmReportInputNew(GARRERIAMain garreriaMain, string reportid, TransactionOutput report, FrmTranPrint.TransactionOutputObject oo, DateTime mdatefile, string filename) : base(garreriaMain)
        {
            reportId = string.Empty;
            FilterStringTables = new Hashtable();
            FilterStringAutoSP = new Hashtable();
            ExcludedFilterStringTables = string.Empty;
            mDateFile = DateTime.Today;
            mFileReportCustomize = string.Empty;
            Type_Period = string.Empty;
            InitializeComponent();
            transactionOutput = report;
            reportId = reportid;
            try
            {
                canAccess = BoolUnboxer.Unbox(base.GARRERIAMain.SystemVars.GetSystemVar(StringPool.ReadPooledString(39621)));
            }
            catch
            {
            }
            LoadParameters();
            // These three fields are assigned after LoadParameters, so LoadParameters still sees
            // the defaults (today's date and an empty file name), while every later step sees the
            // caller's values.
            mTranObj = oo;
            mDateFile = mdatefile;
            mFileReportCustomize = filename;
            initialized = EmbeddedData.ReadInt(21120) != 0;
            LoadReportPeriods();
            dataSet = new DataSet();
            InitDataTables();
            InitFieldInfos();
            BindGrids();
            ConfigureGridColumns();
            LoadGridRows();
            LoadFilterList();
            FillFilterCombo();
            base.LoadLayout();
            if (currentReport != null)
            {
                Text = currentReport.Report_Name;
                if (BoolUnboxer.Unbox(base.GARRERIAMain.SystemVars.GetSystemVar(StringPool.ReadPooledString(39666))))
                {
                    checkFilter.Visible = EmbeddedData.ReadInt(21124) != 0;
                }
                else
                {
                    checkFilter.Visible = EmbeddedData.ReadInt(21128) != 0;
                }
                if (currentReport.Formula)
                {
                    btnFormula.Visible = EmbeddedData.ReadInt(21132) != 0;
                    checkFilter.Visible = EmbeddedData.ReadInt(21136) != 0;
                }
                else
                {
                    btnFormula.Visible = EmbeddedData.ReadInt(21140) != 0;
                }
                if (currentReport.ShowReportPeriod)
                {
                    periodCombo.Visible = EmbeddedData.ReadInt(21144) != 0;
                    dateFrom.Visible = EmbeddedData.ReadInt(21148) != 0;
                }
                else
                {
                    periodCombo.Visible = EmbeddedData.ReadInt(21152) != 0;
                    dateFrom.Visible = EmbeddedData.ReadInt(21156) != 0;
                }
                if (currentReport.Show_Hour)
                {
                    startTime.Visible = EmbeddedData.ReadInt(21160) != 0;
                    endTime.Visible = EmbeddedData.ReadInt(21164) != 0;
                    startTime.Hour.EditValue = EmbeddedData.ReadInt(21168);
                    startTime.Minute.EditValue = EmbeddedData.ReadInt(21172);
                    endTime.Hour.EditValue = EmbeddedData.ReadInt(21176);
                    endTime.Minute.EditValue = EmbeddedData.ReadInt(21180);
                    groupPeriod.Height += EmbeddedData.ReadInt(21184);
                    Height += EmbeddedData.ReadInt(21188);
                }
                else
                {
                    startTime.Hour.EditValue = EmbeddedData.ReadInt(21192);
                    startTime.Minute.EditValue = EmbeddedData.ReadInt(21196);
                    endTime.Hour.EditValue = EmbeddedData.ReadInt(21200);
                    endTime.Minute.EditValue = EmbeddedData.ReadInt(21204);
                    startTime.Visible = EmbeddedData.ReadInt(21208) != 0;
                    endTime.Visible = EmbeddedData.ReadInt(21212) != 0;
                }
            }
            else
            {
                // With no current report, the title is looked up in the resource manager by the
                // report id, and the formula button and filter checkbox get fixed visibility.
                Text = base.GARRERIAMain.ResourceManager.GetString(reportid);
                btnFormula.Visible = EmbeddedData.ReadInt(21216) != 0;
                checkFilter.Visible = EmbeddedData.ReadInt(21220) != 0;
            }
            MdiParent = GARRERIAMainForm.ApplicationMainWindow;
        }

        /// <summary>
        /// Runs the base layout first, then forces a fixed client size, so saved sizes from the
        /// base call are overridden. Whether the cancel button shows depends on whether the
        /// database reports its resources as local.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            ClientSize = new Size(EmbeddedData.ReadInt(17668), EmbeddedData.ReadInt(17672));
            if (ftsmain.DbMain.IsResourceLocal)
            {
                btnCancel.Visible = EmbeddedData.ReadInt(17676) != 0;
            }
            else
            {
                btnCancel.Visible = EmbeddedData.ReadInt(17680) != 0;
            }
        }

        private void InitFieldInfos()
        {
            // Builds four field descriptions on one table, using the same pooled names and order
            // as the four columns of fieldTable. The last two names are also resultTable's
            // columns.
            string tableName = StringPool.ReadPooledString(36198);
            fieldInfos = new List<FieldInfo>();
            fieldInfos.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, StringPool.ReadPooledString(512), (DbType)EmbeddedData.ReadInt(17684), EmbeddedData.ReadInt(17688) != 0));
            fieldInfos.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, StringPool.ReadPooledString(36227), (DbType)EmbeddedData.ReadInt(17692), EmbeddedData.ReadInt(17696) != 0));
            fieldInfos.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, StringPool.ReadPooledString(13905), (DbType)EmbeddedData.ReadInt(17700), EmbeddedData.ReadInt(17704) != 0));
            fieldInfos.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, StringPool.ReadPooledString(36252), (DbType)EmbeddedData.ReadInt(17708), EmbeddedData.ReadInt(17712) != 0));
        }

        private void InitDataTables()
        {
            // Every column in both tables shares this single type, resolved by name at run time.
            Type columnType = Type.GetType(StringPool.ReadPooledString(12265));
            // resultTable holds only the last two of fieldTable's columns, under the same names,
            // so values can be matched between the two tables by column name.
            resultTable = new DataTable(StringPool.ReadPooledString(36261));
            resultTable.Columns.Add(StringPool.ReadPooledString(13905), columnType);
            resultTable.Columns.Add(StringPool.ReadPooledString(36252), columnType);
            fieldTable = new DataTable(StringPool.ReadPooledString(36274));
            fieldTable.Columns.Add(StringPool.ReadPooledString(512), columnType);
            fieldTable.Columns.Add(StringPool.ReadPooledString(36227), columnType);
            fieldTable.Columns.Add(StringPool.ReadPooledString(13905), columnType);
            fieldTable.Columns.Add(StringPool.ReadPooledString(36252), columnType);
        }
    }
}
